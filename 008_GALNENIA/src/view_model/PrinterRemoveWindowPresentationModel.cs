/*
 * Holds the four native callback pointers of the printer remove window in static slots. The set_
 * installers store them, the Logic part fires CanDelete and Printers through Set, and the
 * overrides hand construction and destruction to WindowPresentationModel.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PrinterRemoveWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrinterRemoveWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr canDeleteChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        /// <summary>
        /// This slot is passed to Set by the Printers setter, which RemoveItems calls with a new,
        /// shorter list.
        /// </summary>
        internal static IntPtr printersChangedCallback_;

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
    internal static partial class PrinterRemoveWindowPresentationModelBase_t
    {
        /// <summary>
        /// A null pointer is stored as IntPtr.Zero, and a later install replaces the earlier one.
        /// </summary>
        internal static unsafe void set_can_delete_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterRemoveWindowPresentationModel.canDeleteChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_constructed_delegate(void* callback)
        {
            galnenia.view_model.PrinterRemoveWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_destructing_delegate(void* callback)
        {
            galnenia.view_model.PrinterRemoveWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_printers_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterRemoveWindowPresentationModel.printersChangedCallback_ = (IntPtr)callback;
        }
    }
}
