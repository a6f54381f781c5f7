/*
 * Registers managed callbacks for the plain margin model's native notifications: construction,
 * destruction, and changes to the left, top, right and bottom values. Each install method keeps
 * its delegate in a static field so it stays reachable. It converts the delegate to a function
 * pointer and passes that pointer to the corresponding native setter. The member names match the
 * 100 mm margin link, but the fields and native setters here are separate.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>余白プレゼンテーションモデル</summary>
    public partial class MarginPresentationModelLink :
        ObjectPresentationModelLink
    {
        /// <summary>
        /// Passes the native handle to ObjectPresentationModelLink without reading it.
        /// </summary>
        public MarginPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

        private static CallbackDelegate constructedDelegate_ = null;

        /// <summary>オブジェクトが構築されたことを知らせる</summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginPresentationModel_SetConstructedCallback(func.ToPointer());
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
                MarginPresentationModel_SetDestructingCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// This field is distinct from the field of the same name in the 100 mm margin class.
        /// Installing a left handler here does not register one there.
        /// </summary>
        private static CallbackDelegate leftChangedDelegate_ = null;

        /// <summary> プロパティ値が変わったことを知らせる</summary>
        public static void InstallLeftChangedDelegate(CallbackDelegate @delegate)
        {
            leftChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginPresentationModel_SetLeftChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate topChangedDelegate_ = null;

        /// <summary> プロパティ値が変わったことを知らせる</summary>
        public static void InstallTopChangedDelegate(CallbackDelegate @delegate)
        {
            topChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginPresentationModel_SetTopChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate rightChangedDelegate_ = null;

        /// <summary> プロパティ値が変わったことを知らせる</summary>
        public static void InstallRightChangedDelegate(CallbackDelegate @delegate)
        {
            // The same store-then-register order applies here. A second install drops the earlier
            // delegate from this field and registers the new pointer.
            rightChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginPresentationModel_SetRightChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate bottomChangedDelegate_ = null;

        /// <summary> プロパティ値が変わったことを知らせる</summary>
        public static void InstallBottomChangedDelegate(CallbackDelegate @delegate)
        {
            bottomChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                // ToPointer requires the unsafe block. The native setter receives only an address,
                // with no managed reference to the delegate.
                MarginPresentationModel_SetBottomChangedCallback(func.ToPointer());
            }
        }
    }
}
