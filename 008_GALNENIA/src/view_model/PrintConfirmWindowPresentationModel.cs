/*
 * Holds the six native callback pointers for the print confirm window model. It gives its
 * WindowPresentationModel base the construction and destruction pointers through the slot
 * overrides. The static set_..._delegate methods of PrintConfirmWindowPresentationModelBase_t cast
 * each void* they receive to an IntPtr and store it. The Logic part's setters pass the four
 * changed-value pointers to Set. All instances share the fields, a later install replaces an
 * earlier one, and an uninstalled field holds IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrintConfirmWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// These fields are static, so every print confirm window model uses the same pointers.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr crpWarningMessageChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isNotShowPrintConfirmWindowChangedCallback_;
        internal static IntPtr printInfoItemsChangedCallback_;
        internal static IntPtr rollPaperWarningMessageChangedCallback_;

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Returns the field's current value to the base class on each read.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace galnenia.view_model
{
    internal static partial class PrintConfirmWindowPresentationModelBase_t
    {
        /// <summary>
        /// These installers are internal rather than private, so other code in the assembly can
        /// call them; each one only stores the pointer.
        /// </summary>
        internal static unsafe void set_constructed_delegate(void* callback)
        {
            galnenia.view_model.PrintConfirmWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_crp_warning_message_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintConfirmWindowPresentationModel.crpWarningMessageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_destructing_delegate(void* callback)
        {
            galnenia.view_model.PrintConfirmWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_not_show_print_confirm_window_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintConfirmWindowPresentationModel.isNotShowPrintConfirmWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_print_info_items_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintConfirmWindowPresentationModel.printInfoItemsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_roll_paper_warning_message_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintConfirmWindowPresentationModel.rollPaperWarningMessageChangedCallback_ = (IntPtr)callback;
        }
    }
}
