using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ThumbnailAreaPresentationModel : ViewPresentationModel
    {
        internal static IntPtr arrangedThumbnailItemsChangedCallback_;
        internal static IntPtr canSortChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isDeployedChangedCallback_;
        internal static IntPtr isSingleSelectChangedCallback_;
        internal static IntPtr maxCountPerImageChangedCallback_;
        internal static IntPtr thumbnailAddingModeChangedCallback_;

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

namespace GALNENIA.ViewModel.Areas
{
    partial class ThumbnailAreaPresentationModelLink
    {
        private static unsafe void ThumbnailAreaPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ThumbnailAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ThumbnailAreaPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ThumbnailAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void ThumbnailAreaPresentationModelLink_InstallArrangedThumbnailItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.ThumbnailAreaPresentationModel.arrangedThumbnailItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ThumbnailAreaPresentationModelLink_InstallCanSortChangedDelegate(void* callback)
        {
            galnenia.view_model.ThumbnailAreaPresentationModel.canSortChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ThumbnailAreaPresentationModelLink_InstallIsDeployedChangedDelegate(void* callback)
        {
            galnenia.view_model.ThumbnailAreaPresentationModel.isDeployedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ThumbnailAreaPresentationModelLink_InstallIsSingleSelectChangedDelegate(void* callback)
        {
            galnenia.view_model.ThumbnailAreaPresentationModel.isSingleSelectChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ThumbnailAreaPresentationModelLink_InstallMaxCountPerImageChangedDelegate(void* callback)
        {
            galnenia.view_model.ThumbnailAreaPresentationModel.maxCountPerImageChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ThumbnailAreaPresentationModelLink_InstallThumbnailAddingModeChangedDelegate(void* callback)
        {
            galnenia.view_model.ThumbnailAreaPresentationModel.thumbnailAddingModeChangedCallback_ = (IntPtr)callback;
        }
    }
}
