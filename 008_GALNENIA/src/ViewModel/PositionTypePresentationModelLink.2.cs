/*
 * Connects the position type model's native notifications to managed callbacks: construction,
 * destruction, an ID change and a name change. Each static install method stores its delegate in
 * its own static field to keep it alive. It then registers the delegate's function pointer with
 * the matching native setter.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>位置種類プレゼンテーションモデル</summary>
    public partial class PositionTypePresentationModelLink :
        ObjectPresentationModelLink
    {
        /// <summary>
        /// Forwards the native pointer to the base class. Registration below does not depend on any
        /// instance.
        /// </summary>
        public PositionTypePresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

        private static CallbackDelegate constructedDelegate_ = null;

        /// <summary>オブジェクトが構築されたことを知らせる</summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                PositionTypePresentationModel_SetConstructedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate destructingDelegate_ = null;

        /// <summary>オブジェクトが破棄されたことを知らせる</summary>
        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                PositionTypePresentationModel_SetDestructingCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// Keeps the ID change delegate reachable. A null argument clears this field, and
        /// GetFunctionPointerForDelegate then throws before the native setter is called.
        /// </summary>
        private static CallbackDelegate idChangedDelegate_ = null;

        /// <summary>ID プロパティ値が変わったことを知らせる</summary>
        public static void InstallIdChangedDelegate(CallbackDelegate @delegate)
        {
            idChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                PositionTypePresentationModel_SetIdChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate nameChangedDelegate_ = null;

        /// <summary>名前 プロパティ値が変わったことを知らせる</summary>
        public static void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                PositionTypePresentationModel_SetNameChangedCallback(func.ToPointer());
            }
        }
    }
}
