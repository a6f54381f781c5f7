/*
 * Keeps the native callback pointers for the print progress window's model in static IntPtr fields
 * shared by every instance. Each set_..._delegate method of
 * PrintProgressWindowPresentationModelBase_t casts its void* to IntPtr and stores it, overwriting
 * any earlier pointer. The property setters in the Logic part pass the changed slots to Set. The
 * ConstructedSlot and DestructingSlot overrides hand the other two slots to the
 * WindowPresentationModel base.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrintProgressWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        /// <summary>
        /// Each changed slot is passed to Set by the property of the same name in the Logic part,
        /// and it is read at the time of each set. A slot that was never installed is IntPtr.Zero.
        /// </summary>
        internal static IntPtr copiesNumberChangedCallback_;
        internal static IntPtr copiesVisibilityChangedCallback_;
        internal static IntPtr crpMessageVisibilityChangedCallback_;
        internal static IntPtr currentPageNumberChangedCallback_;
        internal static IntPtr currentPrintProgressValueChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr maxPageNumberChangedCallback_;

        /// <summary>
        /// Returns the field as it is when read, so an install after a read is seen only by later
        /// reads.
        /// </summary>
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

namespace galnenia.view_model
{
    internal static partial class PrintProgressWindowPresentationModelBase_t
    {
        /// <summary>
        /// Each installer only casts and stores. A null pointer leaves the slot at IntPtr.Zero.
        /// </summary>
        internal static unsafe void set_constructed_delegate(void* callback)
        {
            galnenia.view_model.PrintProgressWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_copies_number_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintProgressWindowPresentationModel.copiesNumberChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_copies_visibility_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintProgressWindowPresentationModel.copiesVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_crp_message_visibility_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintProgressWindowPresentationModel.crpMessageVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_current_page_number_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintProgressWindowPresentationModel.currentPageNumberChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_current_print_progress_value_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintProgressWindowPresentationModel.currentPrintProgressValueChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_destructing_delegate(void* callback)
        {
            galnenia.view_model.PrintProgressWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The pointer stored here is the one that MaxPageNumber's setter hands to Set.
        /// </summary>
        internal static unsafe void set_max_page_number_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintProgressWindowPresentationModel.maxPageNumberChangedCallback_ = (IntPtr)callback;
        }
    }
}
