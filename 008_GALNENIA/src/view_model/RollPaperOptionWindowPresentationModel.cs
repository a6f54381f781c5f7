using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RollPaperOptionWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr autoCuttingsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentAutoCuttingIndexChangedCallback_;
        internal static IntPtr currentRollPaperIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr installedRollPaperNameChangedCallback_;
        internal static IntPtr isNoSpacesTopButtonChangedCallback_;
        internal static IntPtr rollPaperOptionsChangedCallback_;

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
    partial class RollPaperOptionWindowPresentationModelLink
    {
        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallAutoCuttingsChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.autoCuttingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallCurrentAutoCuttingIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.currentAutoCuttingIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallCurrentRollPaperIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.currentRollPaperIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallInstalledRollPaperNameChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.installedRollPaperNameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallIsNoSpacesTopButtonChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.isNoSpacesTopButtonChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallRollPaperOptionsChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.rollPaperOptionsChangedCallback_ = (IntPtr)callback;
        }
    }
}
