/*
 * Keeps the native callback pointers for the printer status window's model in static slots, with
 * one installer per slot that stores the pointer it is handed. The Logic partial hands each
 * property slot to Set from that property's setter, and the base class reads the Constructed and
 * Destructing slots through the overrides below. Since the slots are static, every instance shares
 * them.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PrinterStatusWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrinterStatusWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        /// <summary>
        /// Handed to Set from GetPrinterDetails, which resets the value to 0. The per-step updates
        /// posted to the UI thread also use it, but they apply only while the run that posted them
        /// is still current.
        /// </summary>
        internal static IntPtr currentProgressValueChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isGettingDetailsChangedCallback_;
        /// <summary>
        /// The constructor writes maxProgressValue_ directly from the query count, so the initial
        /// value is never handed to Set with this slot.
        /// </summary>
        internal static IntPtr maxProgressValueChangedCallback_;
        internal static IntPtr targetPrinterInfoChangedCallback_;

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
    internal static partial class PrinterStatusWindowPresentationModelBase_t
    {
        internal static unsafe void set_constructed_delegate(void* callback)
        {
            galnenia.view_model.PrinterStatusWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_current_progress_value_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterStatusWindowPresentationModel.currentProgressValueChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_destructing_delegate(void* callback)
        {
            galnenia.view_model.PrinterStatusWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_getting_details_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterStatusWindowPresentationModel.isGettingDetailsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_max_progress_value_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterStatusWindowPresentationModel.maxProgressValueChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_target_printer_info_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterStatusWindowPresentationModel.targetPrinterInfoChangedCallback_ = (IntPtr)callback;
        }
    }
}
