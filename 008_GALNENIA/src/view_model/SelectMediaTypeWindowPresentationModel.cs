/*
 * Holds the select media window's list of input bin entries and the selected one, and reports the
 * user's choice to the print settings area that is its parent. The other part's WindowLoaded
 * builds the entries through the area, ends the previous ones and selects the entry at the area's
 * current input bin index. Ok applies the choice and then closes; Cancel only closes; both close
 * through the area.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class SelectMediaTypeWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr itemsChangedCallback_;
        internal static IntPtr selectedItemChangedCallback_;

        /// <summary>
        /// Replaced as a whole on each load; the old entries are ended only after Items holds the
        /// new list.
        /// </summary>
        private List<SelectMediaTypeWindowItemPresentationModel> items_ = new List<SelectMediaTypeWindowItemPresentationModel>();
        /// <summary>
        /// Null when the area's input bin index is out of range; with null, or with a disabled
        /// entry, Ok applies nothing and still closes.
        /// </summary>
        private SelectMediaTypeWindowItemPresentationModel selectedItem_;

        public List<SelectMediaTypeWindowItemPresentationModel> Items
        {
            get { return items_; }
            set { Set(ref items_, value, itemsChangedCallback_); }
        }

        public SelectMediaTypeWindowItemPresentationModel SelectedItem
        {
            get { return selectedItem_; }
            set { Set(ref selectedItem_, value, selectedItemChangedCallback_); }
        }

        /// <summary>Applies the chosen input bin and its medium, then closes the window through the print settings area that opened it.</summary>
        public void Ok()
        {
            // The choice is applied before closing, so the area gets the new input bin index
            // before it closes the window.
            ApplyChoice();
            Close();
        }

        /// <summary>Closes the window through the print settings area that opened it.</summary>
        public void Cancel()
        {
            Close();
        }

        /// <summary>
        /// Does nothing when the parent is not a print settings area.
        /// </summary>
        private void Close()
        {
            var owner = Parent as PrintSettingsAreaPresentationModel;
            if (owner != null)
            {
                owner.CloseSelectMediaTypeWindow();
            }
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

namespace GALNENIA.ViewModel.Windows
{
    partial class SelectMediaTypeWindowPresentationModelLink
    {
        /// <summary>
        /// Stores the raw pointer with no check; a later call replaces it for every window.
        /// </summary>
        private static unsafe void SelectMediaTypeWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void SelectMediaTypeWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void SelectMediaTypeWindowPresentationModelLink_InstallItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowPresentationModel.itemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void SelectMediaTypeWindowPresentationModelLink_InstallSelectedItemChangedDelegate(void* callback)
        {
            galnenia.view_model.SelectMediaTypeWindowPresentationModel.selectedItemChangedCallback_ = (IntPtr)callback;
        }
    }
}
