/*
 * Holds the thumbnail area's state as properties whose setters pass the new value to Set together
 * with a static callback slot, and forwards the three drag calls to PrepareDrag, AnswerDrag and
 * Drop in the editing part. The slots are static, so one installed callback serves every area
 * instance, and each is filled by a matching installer in ThumbnailAreaPresentationModelLink that
 * stores the raw pointer it receives. RefreshItems rebuilds ArrangedThumbnailItems and CanSort,
 * while SelectedImageIds and the drag code read the arranged list, so the order and selection
 * there decide what a drag carries.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ThumbnailAreaPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Each slot holds a raw callback pointer and stays IntPtr.Zero until its installer below
        /// stores one; a property set before that passes IntPtr.Zero to Set.
        /// </summary>
        internal static IntPtr arrangedThumbnailItemsChangedCallback_;
        internal static IntPtr canSortChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isDeployedChangedCallback_;
        internal static IntPtr isSingleSelectChangedCallback_;
        internal static IntPtr maxCountPerImageChangedCallback_;
        internal static IntPtr thumbnailAddingModeChangedCallback_;

        /// <summary>
        /// Starts as an empty list rather than null, so SelectedImageIds and PrepareDrag can run
        /// before the first RefreshItems.
        /// </summary>
        private List<ThumbnailItemPresentationModel> arrangedThumbnailItems_ = new List<ThumbnailItemPresentationModel>();
        private uint maxCountPerImage_;
        private bool isDeployed_;
        private bool isSingleSelect_;
        private bool canSort_;
        private int thumbnailAddingMode_;

        /// <summary>
        /// Adding to or removing from the returned list bypasses this setter, so no change callback
        /// reaches Set; RefreshItems therefore builds a fresh list and assigns it, and only when
        /// its items or order differ from the current one.
        /// </summary>
        public List<ThumbnailItemPresentationModel> ArrangedThumbnailItems
        {
            get { return arrangedThumbnailItems_; }
            set { Set(ref arrangedThumbnailItems_, value, arrangedThumbnailItemsChangedCallback_); }
        }

        public uint MaxCountPerImage
        {
            get { return maxCountPerImage_; }
            set { Set(ref maxCountPerImage_, value, maxCountPerImageChangedCallback_); }
        }

        public bool IsDeployed
        {
            get { return isDeployed_; }
            set { Set(ref isDeployed_, value, isDeployedChangedCallback_); }
        }

        public bool IsSingleSelect
        {
            get { return isSingleSelect_; }
            set { Set(ref isSingleSelect_, value, isSingleSelectChangedCallback_); }
        }

        /// <summary>
        /// RefreshItems sets this to true whenever at least one image is open, even a single one,
        /// so that one thumbnail can still start a drag onto the preview.
        /// </summary>
        public bool CanSort
        {
            get { return canSort_; }
            set { Set(ref canSort_, value, canSortChangedCallback_); }
        }

        public int ThumbnailAddingMode
        {
            get { return thumbnailAddingMode_; }
            set { Set(ref thumbnailAddingMode_, value, thumbnailAddingModeChangedCallback_); }
        }

        /// <summary>
        /// With items at places 0 and 2 of five selected, PrepareDrag sets ItemIndexes and
        /// ValidItemIndexes to [0, 2], ItemImageIds to those two ids and allows Copy and Move; with
        /// nothing selected it allows no effect.
        /// </summary>
        public void DraggingPrepare(DragEventDataPresentationModel dragEventData)
        {
            PrepareDrag(dragEventData);
        }

        /// <summary>
        /// Drags from outside the area go to the main window as image files; a drag of thumbnails
        /// gets Move only when DropIndex is 0 or more and it carries at least one image id,
        /// otherwise None.
        /// </summary>
        public void DraggingOver(DragEventDataPresentationModel dragEventData)
        {
            AnswerDrag(dragEventData);
        }

        /// <summary>
        /// Drop checks the same two conditions as DraggingOver before asking the main window to
        /// move the images to DropIndex, so a drop refused there changes nothing.
        /// </summary>
        public void AcceptDrop(DragEventDataPresentationModel dragEventData)
        {
            Drop(dragEventData);
        }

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
        /// <summary>
        /// Each installer only stores the pointer it is given, replacing any earlier one; it never
        /// calls it.
        /// </summary>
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
