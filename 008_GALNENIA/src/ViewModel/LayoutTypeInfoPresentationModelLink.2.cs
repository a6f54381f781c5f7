/*
 * Connects the layout type info model's native notifications to managed callbacks: construction,
 * destruction, and changes to the type, name, operation flag and separator flag. Each static
 * install method stores its delegate in a dedicated static field so it stays reachable. It then
 * converts the delegate to a function pointer and registers that pointer through the corresponding
 * native setter.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>標準レイアウト種類情報プレゼンテーションモデル</summary>
    public partial class LayoutTypeInfoPresentationModelLink :
        ObjectPresentationModelLink
    {
        /// <summary>
        /// Hands the native presentation model pointer to the ObjectPresentationModelLink base and
        /// does nothing else. Callback registration is static and independent of this constructor.
        /// </summary>
        public LayoutTypeInfoPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

        /// <summary>
        /// These static fields belong to this class only. The same field names in the other link
        /// classes are separate storage, so installing here does not affect them.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;

        /// <summary>オブジェクトが構築されたことを知らせる</summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutTypeInfoPresentationModel_SetConstructedCallback(func.ToPointer());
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
                LayoutTypeInfoPresentationModel_SetDestructingCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// Holds the type change handler. Calling the install method again drops this reference and
        /// registers the new pointer instead.
        /// </summary>
        private static CallbackDelegate typeChangedDelegate_ = null;

        /// <summary>種類 プロパティ値が変わったことを知らせる</summary>
        public static void InstallTypeChangedDelegate(CallbackDelegate @delegate)
        {
            typeChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutTypeInfoPresentationModel_SetTypeChangedCallback(func.ToPointer());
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
                LayoutTypeInfoPresentationModel_SetNameChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate isOperationChangedDelegate_ = null;

        /// <summary>標準レイアウト用の操作とみなすか プロパティ値が変わったことを知らせる</summary>
        public static void InstallIsOperationChangedDelegate(CallbackDelegate @delegate)
        {
            isOperationChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutTypeInfoPresentationModel_SetIsOperationChangedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// The separator flag notice is the final pair. A null delegate here also clears the field
        /// before GetFunctionPointerForDelegate throws ArgumentNullException, so the native setter
        /// is not called.
        /// </summary>
        private static CallbackDelegate isSeparatorChangedDelegate_ = null;

        /// <summary>分割線とみなすか プロパティ値が変わったことを知らせる</summary>
        public static void InstallIsSeparatorChangedDelegate(CallbackDelegate @delegate)
        {
            isSeparatorChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutTypeInfoPresentationModel_SetIsSeparatorChangedCallback(func.ToPointer());
            }
        }
    }
}
