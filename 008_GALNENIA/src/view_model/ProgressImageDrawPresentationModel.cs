using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ProgressImageDrawPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr dstCenterPointChangedCallback_;
        internal static IntPtr isPlayingChangedCallback_;
        internal static IntPtr resourceKeyChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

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

namespace GALNENIA.ViewModel
{
    partial class ProgressImageDrawPresentationModelLink
    {
        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallDstCenterPointChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.dstCenterPointChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallIsPlayingChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.isPlayingChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallResourceKeyChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.resourceKeyChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallZIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
