using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ThumbnailItemPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ThumbnailItemPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr countChangedCallback_;
        internal static IntPtr countOperationVisibilityChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayLabelContentChangedCallback_;
        internal static IntPtr displayThumbnailChangedCallback_;
        internal static IntPtr imageIDChangedCallback_;
        internal static IntPtr isInvalidChangedCallback_;
        internal static IntPtr isPrintChangedCallback_;
        internal static IntPtr isPrintVisibilityChangedCallback_;
        internal static IntPtr isSelectedChangedCallback_;
        internal static IntPtr isShownChangedCallback_;
        internal static IntPtr splitIndexChangedCallback_;
        internal static IntPtr widthChangedCallback_;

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

namespace GALNENIA.Linker
{
    internal static partial class ClrAccessLinker
    {
        internal static unsafe void ThumbnailItemPresentationModelLink_InstallConstructedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallCountChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.countChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallCountOperationVisibilityChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.countOperationVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallDestructingDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallDisplayLabelContentChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.displayLabelContentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallDisplayThumbnailChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.displayThumbnailChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallImageIDChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.imageIDChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallIsInvalidChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.isInvalidChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallIsPrintChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.isPrintChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallIsPrintVisibilityChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.isPrintVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallIsSelectedChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.isSelectedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallIsShownChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.isShownChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallSplitIndexChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.splitIndexChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ThumbnailItemPresentationModelLink_InstallWidthChangedDelegate(System.IntPtr callback)
        {
            galnenia.view_model.ThumbnailItemPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }
    }
}
