/*
 * Holds the state of the window that saves a print's settings as a favorite: name, image file
 * name, print time, comment, the OK button's state and two length limits. Each setter hands its
 * field, the new value and its static callback slot to Set; the installers at the end fill those
 * slots from pointers that callers pass in, one slot per kind of change, shared by every instance.
 * OK and Cancel act only through a parent that is a PrintHistoryWindowPresentationModel; under any
 * other parent, or none, they do nothing.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.AddFavoriteSettingWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class AddFavoriteSettingWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Every slot is static, so one pointer serves all instances; each stays IntPtr.Zero until
        /// its installer runs, and a later install replaces the earlier pointer.
        /// </summary>
        internal static IntPtr commentChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr imageFileNameChangedCallback_;
        internal static IntPtr isOkEnabledChangedCallback_;
        internal static IntPtr maxLengthOfCommentChangedCallback_;
        internal static IntPtr maxLengthOfNameChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr printTimeChangedCallback_;

        private string name_;
        private string imageFileName_;
        private DateTimePresentationModel printTime_;
        private string comment_;
        private bool isOkEnabled_;
        /// <summary>
        /// Kept as byte, so each limit lies between 0 and 255.
        /// </summary>
        private byte maxLengthOfName_;
        private byte maxLengthOfComment_;

        public string Name
        {
            get { return name_; }
            set
            {
                Set(ref name_, value, nameChangedCallback_);
                // Follows the raw value whether or not Set took it: null or "" turn OK off and any
                // other text turns it on, so "Trip" enables OK and "" disables it. Even a blank "
                // " enables it, since IsNullOrEmpty does not trim.
                IsOkEnabled = !string.IsNullOrEmpty(value);
            }
        }

        public string ImageFileName
        {
            get { return imageFileName_; }
            set { Set(ref imageFileName_, value, imageFileNameChangedCallback_); }
        }

        public DateTimePresentationModel PrintTime
        {
            get { return printTime_; }
            set { Set(ref printTime_, value, printTimeChangedCallback_); }
        }

        public string Comment
        {
            get { return comment_; }
            set { Set(ref comment_, value, commentChangedCallback_); }
        }

        public bool IsOkEnabled
        {
            get { return isOkEnabled_; }
            set { Set(ref isOkEnabled_, value, isOkEnabledChangedCallback_); }
        }

        public byte MaxLengthOfName
        {
            get { return maxLengthOfName_; }
            set { Set(ref maxLengthOfName_, value, maxLengthOfNameChangedCallback_); }
        }

        public byte MaxLengthOfComment
        {
            get { return maxLengthOfComment_; }
            set { Set(ref maxLengthOfComment_, value, maxLengthOfCommentChangedCallback_); }
        }

        /// <summary>The window owns the print time it shows.</summary>
        public AddFavoriteSettingWindowPresentationModel()
        {
            // Assigned straight to the field, so the print-time change slot is not handed over
            // here; PrintTime is not null after construction unless a caller sets null.
            printTime_ = Construct(new DateTimePresentationModel());
        }

        /// <summary>Adds the name and comment, with the settings of the print, to the print history window's favorites and closes the window; a refused name keeps it open.</summary>
        public void OK()
        {
            // The as cast gives null for a parent of any other type, and the call is then skipped.
            var parent = Parent as PrintHistoryWindowPresentationModel;
            if (parent != null)
            {
                // The whole model is passed, so the parent gets the name, comment and the rest as
                // they stand at this call.
                parent.AddFavorite(this);
            }
        }

        /// <summary>Closes the window through the print history window that opened it.</summary>
        public void Cancel()
        {
            var parent = Parent as PrintHistoryWindowPresentationModel;
            if (parent != null)
            {
                parent.CloseAddFavoriteSettingWindow();
            }
        }

        protected override IntPtr ConstructedSlot
        {
            // Returns the shared static slot rather than a per-instance one, so a reinstall
            // reaches instances already made.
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
    internal static partial class NativeModule
    {
        /// <summary>
        /// Each installer casts the native pointer to IntPtr and stores it unchanged; a null
        /// pointer stores IntPtr.Zero. This one feeds the Comment setter.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_CommentChangedDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.commentChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot that ConstructedSlot returns.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot that DestructingSlot returns.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot the ImageFileName setter passes to Set.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_ImageFileNameChangedDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.imageFileNameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot the IsOkEnabled setter passes to Set, which the Name setter reaches too,
        /// since it sets IsOkEnabled after its own Set.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_IsOkEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.isOkEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot the MaxLengthOfComment setter passes to Set.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_MaxLengthOfCommentChangedDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.maxLengthOfCommentChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot the MaxLengthOfName setter passes to Set.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_MaxLengthOfNameChangedDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.maxLengthOfNameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot the Name setter passes to Set before it updates IsOkEnabled.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_NameChangedDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot the PrintTime setter passes to Set; the print time made in the
        /// constructor bypasses it.
        /// </summary>
        internal static unsafe void AddFavoriteSettingWindowPresentationModelLink__set_PrintTimeChangedDelegate(void* callback)
        {
            galnenia.view_model.AddFavoriteSettingWindowPresentationModel.printTimeChangedCallback_ = (IntPtr)callback;
        }
    }
}
