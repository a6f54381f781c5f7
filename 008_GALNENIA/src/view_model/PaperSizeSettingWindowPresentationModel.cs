using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PaperSizeSettingWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr hasEditedChangedCallback_;
        internal static IntPtr paperSizeEditWindowChangedCallback_;
        internal static IntPtr paperSizesChangedCallback_;
        internal static IntPtr selectedIndexChangedCallback_;

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel.Windows
{
    partial class PaperSizeSettingWindowPresentationModelLink
    {
        private static unsafe void InstallConstructedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallDestructingDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallHasEditedChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.hasEditedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPaperSizeEditWindowChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.paperSizeEditWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPaperSizesChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.paperSizesChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallSelectedIndexChangedDelegateNative(void* callback)
        {
            galnenia.view_model.PaperSizeSettingWindowPresentationModel.selectedIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
