using System;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using galnenia.view_model;
using NativePresentationModel = System.IntPtr;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links a native HRP preview window model to managed code. The callbacks are static, so one
    /// set serves every instance of this class.
    /// </summary>
    public class HrpPreviewWindowPresentationModelLink : WindowPresentationModelLink
    {
        public HrpPreviewWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// These static fields keep each delegate reachable for as long as native code holds its
        /// function pointer. Marshal.GetFunctionPointerForDelegate does not keep the delegate
        /// alive, so without these fields the GC could collect it and a later native call would
        /// jump into freed memory.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate hrpImageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate normalImageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isHRPChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isLoadedImageChangedDelegate_;

        /// <summary>
        /// The field is assigned before the pointer goes to native code, so the delegate is already
        /// rooted when native code can first call it. Installing again replaces both the field and
        /// the native pointer, and the old delegate becomes collectable. A null delegate is stored
        /// and then makes GetFunctionPointerForDelegate throw, so native code keeps its previous
        /// pointer.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.HrpPreviewWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.HrpPreviewWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCurrentImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentImageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.HrpPreviewWindowPresentationModelLink__set_CurrentImageChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallHrpImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            hrpImageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.HrpPreviewWindowPresentationModelLink__set_HRPImageChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallNormalImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            normalImageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.HrpPreviewWindowPresentationModelLink__set_NormalImageChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsHRPChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isHRPChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.HrpPreviewWindowPresentationModelLink__set_IsHRPChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Follows the same rule as the other installers: store first, then hand the pointer to
        /// native code.
        /// </summary>
        public static unsafe void InstallIsLoadedImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isLoadedImageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.HrpPreviewWindowPresentationModelLink__set_IsLoadedImageChangedDelegate(delegatePointer.ToPointer());
        }

        private HrpPreviewWindowPresentationModel HrpPreviewWindowModel
        {
            get { return ModelAs<HrpPreviewWindowPresentationModel>(); }
        }

        public BitmapSource CurrentImage
        {
            get { return BitmapSourceOf(HrpPreviewWindowModel.CurrentImage); }
        }

        public BitmapSource HrpImage
        {
            get { return BitmapSourceOf(HrpPreviewWindowModel.HrpImage); }
        }

        public bool IsHRP
        {
            get { return HrpPreviewWindowModel.IsHRP; }
            set { HrpPreviewWindowModel.IsHRP = value; }
        }

        public bool IsLoadedImage
        {
            get { return HrpPreviewWindowModel.IsLoadedImage; }
            set { HrpPreviewWindowModel.IsLoadedImage = value; }
        }

        public BitmapSource NormalImage
        {
            get { return BitmapSourceOf(HrpPreviewWindowModel.NormalImage); }
        }

        public void ClosingWindow()
        {
            HrpPreviewWindowModel.ClosingWindow();
        }

        public void SystemDidChangeMonitorProfile()
        {
            HrpPreviewWindowModel.SystemDidChangeMonitorProfile();
        }

        public void UpdateCheck()
        {
            HrpPreviewWindowModel.UpdateCheck();
        }
    }
}
