using System;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using galnenia.view_model;
using NativePresentationModel = System.IntPtr;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links a native LRP preview window model to managed code. Every instance shares the static
    /// callback set.
    /// </summary>
    public class LrpPreviewWindowPresentationModelLink : WindowPresentationModelLink
    {
        public LrpPreviewWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Rooting each delegate here keeps its marshalled function pointer valid. If a field is
        /// removed, the GC may collect the delegate while native code can still call through its
        /// pointer.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate normalImageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate middleImageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate highImageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isLoadedImageChangedDelegate_;

        /// <summary>
        /// Store the delegate before publishing its pointer, so it is rooted before the first
        /// possible native call. A second call replaces the earlier callback. Passing null clears
        /// the field and then throws, and the native side keeps its previous pointer.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.LrpPreviewWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.LrpPreviewWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallNormalImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            normalImageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.LrpPreviewWindowPresentationModelLink__set_NormalImageChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMiddleImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            middleImageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.LrpPreviewWindowPresentationModelLink__set_MiddleImageChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallHighImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            highImageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.LrpPreviewWindowPresentationModelLink__set_HighImageChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Same install order as the other methods. This delegate lives exactly as long as its
        /// field holds it.
        /// </summary>
        public static unsafe void InstallIsLoadedImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isLoadedImageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.LrpPreviewWindowPresentationModelLink__set_IsLoadedImageChangedDelegate(delegatePointer.ToPointer());
        }

        private LrpPreviewWindowPresentationModel LrpPreviewWindowModel
        {
            get { return ModelAs<LrpPreviewWindowPresentationModel>(); }
        }

        public BitmapSource HighImage
        {
            get { return BitmapSourceOf(LrpPreviewWindowModel.HighImage); }
        }

        public bool IsLoadedImage
        {
            get { return LrpPreviewWindowModel.IsLoadedImage; }
            set { LrpPreviewWindowModel.IsLoadedImage = value; }
        }

        public BitmapSource MiddleImage
        {
            get { return BitmapSourceOf(LrpPreviewWindowModel.MiddleImage); }
        }

        public BitmapSource NormalImage
        {
            get { return BitmapSourceOf(LrpPreviewWindowModel.NormalImage); }
        }

        public void ClosingWindow()
        {
            LrpPreviewWindowModel.ClosingWindow();
        }

        public void SystemDidChangeMonitorProfile()
        {
            LrpPreviewWindowModel.SystemDidChangeMonitorProfile();
        }
    }
}
