/*
 * Registers managed callbacks for the native model that places image frames relative to the
 * margin. It covers construction, destruction, and changes to the ID, the name and the two
 * adjustable-distance flags. Each install method stores the delegate in a static field to keep it
 * from being collected. It then converts the delegate with Marshal.GetFunctionPointerForDelegate
 * and passes the raw pointer to the native setter named after the same notice.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>余白に対する画像フレームの配置プレゼンテーションモデル</summary>
    public partial class MarginAlignmentPresentationModelLink :
        ObjectPresentationModelLink
    {
        /// <summary>
        /// Forwards the native handle to ObjectPresentationModelLink. The install methods in this
        /// file are static, so they can run before or without any instance.
        /// </summary>
        public MarginAlignmentPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

        private static CallbackDelegate constructedDelegate_ = null;

        /// <summary>オブジェクトが構築されたことを知らせる</summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginAlignmentPresentationModel_SetConstructedCallback(func.ToPointer());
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
                MarginAlignmentPresentationModel_SetDestructingCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// Keeps the ID change handler alive for as long as native code may call through its
        /// pointer. A later install overwrites it.
        /// </summary>
        private static CallbackDelegate idChangedDelegate_ = null;

        /// <summary>値 プロパティ値が変わったことを知らせる</summary>
        public static void InstallIdChangedDelegate(CallbackDelegate @delegate)
        {
            idChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginAlignmentPresentationModel_SetIdChangedCallback(func.ToPointer());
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
                MarginAlignmentPresentationModel_SetNameChangedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// The left-distance and top-distance adjustability notices have separate fields and
        /// setters, so each can have its own handler, or only one of them can be installed.
        /// </summary>
        private static CallbackDelegate isEnableChangeImageRectLeftChangedDelegate_ = null;

        /// <summary>LやLIの場合、余白の左上と画像フレームの左上の距離が調整可能か プロパティ値が変わったことを知らせる</summary>
        public static void InstallIsEnableChangeImageRectLeftChangedDelegate(CallbackDelegate @delegate)
        {
            isEnableChangeImageRectLeftChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginAlignmentPresentationModel_SetIsEnableChangeImageRectLeftChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate isEnableChangeImageRectTopChangedDelegate_ = null;

        /// <summary>TやTIの場合、余白の左上と画像フレームの左上の距離が調整可能か プロパティ値が変わったことを知らせる</summary>
        public static void InstallIsEnableChangeImageRectTopChangedDelegate(CallbackDelegate @delegate)
        {
            isEnableChangeImageRectTopChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                // ToPointer yields a void*, which is why this call sits inside an unsafe block.
                // The conversion itself happens safely in managed code on the line above.
                MarginAlignmentPresentationModel_SetIsEnableChangeImageRectTopChangedCallback(func.ToPointer());
            }
        }
    }
}
