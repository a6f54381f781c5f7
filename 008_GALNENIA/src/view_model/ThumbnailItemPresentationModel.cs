/*
 * Holds one thumbnail's state as properties whose setters pass the new value to Set with the
 * matching static callback slot, and ClrAccessLinker's installers fill those slots with raw
 * pointers. Show in the editing part fills ImageID, DisplayThumbnail, DisplayLabelContent and
 * Width from a document image, and the area's RefreshItems sets IsShown on each refresh.
 * IsSelected is the only property here that does more than call Set: when Set returns true it
 * calls SelectionChanged, which asks the main window to refresh its editing state. Because the
 * slots are static, each installed callback serves every item.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ThumbnailItemPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ThumbnailItemPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Each slot stays IntPtr.Zero until its installer stores a pointer, and being static it is
        /// shared by all items.
        /// </summary>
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

        /// <summary>
        /// Null until Show assigns a constructed ImageIDPresentationModel; the area's
        /// SelectedImageIds, PrepareDrag and its removal of gone items all read ImageID.Id, so they
        /// rely on Show having run for each item they touch.
        /// </summary>
        private ImageIDPresentationModel imageID_;
        private int splitIndex_;
        private int count_;
        /// <summary>
        /// Starts at 2, so the count controls begin Collapsed until something sets another value.
        /// </summary>
        private int countOperationVisibility_ = 2;
        private bool isInvalid_;
        private object displayThumbnail_;
        private string displayLabelContent_;
        private bool isSelected_;
        private bool isShown_;
        private bool isPrint_;
        /// <summary>
        /// Starts at 2 as well, so the print control begins Collapsed.
        /// </summary>
        private int isPrintVisibility_ = 2;
        /// <summary>
        /// Show fills this from the thumbnail's width cast to uint.
        /// </summary>
        private uint width_;

        public ImageIDPresentationModel ImageID
        {
            get { return imageID_; }
            set { Set(ref imageID_, value, imageIDChangedCallback_); }
        }

        public int SplitIndex
        {
            get { return splitIndex_; }
            set { Set(ref splitIndex_, value, splitIndexChangedCallback_); }
        }

        public int Count
        {
            get { return count_; }
            set { Set(ref count_, value, countChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int CountOperationVisibility
        {
            get { return countOperationVisibility_; }
            set { Set(ref countOperationVisibility_, value, countOperationVisibilityChangedCallback_); }
        }

        public bool IsInvalid
        {
            get { return isInvalid_; }
            set { Set(ref isInvalid_, value, isInvalidChangedCallback_); }
        }

        /// <summary>A BitmapSource, kept as object so that the model does not load PresentationCore.</summary>
        public object DisplayThumbnail
        {
            get { return displayThumbnail_; }
            set { Set(ref displayThumbnail_, value, displayThumbnailChangedCallback_); }
        }

        public string DisplayLabelContent
        {
            get { return displayLabelContent_; }
            set { Set(ref displayLabelContent_, value, displayLabelContentChangedCallback_); }
        }

        /// <summary>
        /// The area's SelectedImageIds and PrepareDrag read this to decide which image ids are
        /// selected and what a drag carries.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected_; }
            set
            {
                // SelectionChanged runs only when Set returns true, so assigning the value already
                // held does not refresh the main window; if MainWindowPresentationModel.Of returns
                // null, SelectionChanged does nothing.
                if (Set(ref isSelected_, value, isSelectedChangedCallback_))
                {
                    SelectionChanged();
                }
            }
        }

        /// <summary>
        /// RefreshItems sets this on every refresh: true only when the document has a current page
        /// and one of that page's slots holds this item's image id, so with no current page every
        /// item gets false.
        /// </summary>
        public bool IsShown
        {
            get { return isShown_; }
            set { Set(ref isShown_, value, isShownChangedCallback_); }
        }

        public bool IsPrint
        {
            get { return isPrint_; }
            set { Set(ref isPrint_, value, isPrintChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsPrintVisibility
        {
            get { return isPrintVisibility_; }
            set { Set(ref isPrintVisibility_, value, isPrintVisibilityChangedCallback_); }
        }

        public uint Width
        {
            get { return width_; }
            set { Set(ref width_, value, widthChangedCallback_); }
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

namespace GALNENIA.Linker
{
    internal static partial class ClrAccessLinker
    {
        /// <summary>
        /// Each installer only stores the pointer it is given into one static slot, replacing any
        /// earlier one; a property set before its slot is installed passes IntPtr.Zero to Set.
        /// </summary>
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
