/*
 * Holds the native callback pointers for the printer search window's model in static slots, and
 * gives it static installer methods that each store one of them. Each installer casts the pointer
 * it is handed to IntPtr and writes it into its slot. The Logic partial passes the property slots
 * to Set from each property's setter, and the base class reads the Constructed and Destructing
 * slots through the two overrides. Because the slots are static, one install serves every
 * instance, and a later install replaces the pointer for all of them.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PrinterSearchWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrinterSearchWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        /// <summary>
        /// Passed to Set by the CurrentSearchType setter, which runs CheckSearchType only when Set
        /// returns true; the constructor assigns currentSearchType_ directly, so the first choice
        /// goes through neither.
        /// </summary>
        internal static IntPtr currentSearchTypeChangedCallback_;
        internal static IntPtr destructingCallback_;
        /// <summary>
        /// IsRegisterPrinterEnable and IsSearchPrinterEnable are set only from CheckSearchType, so
        /// these two slots are handed to Set from the constructor, the CurrentSearchType setter,
        /// SearchPrinter and ShowSearched alike.
        /// </summary>
        internal static IntPtr isRegisterPrinterEnableChangedCallback_;
        internal static IntPtr isSearchPrinterEnableChangedCallback_;
        /// <summary>
        /// Handed to Set twice per search: once when SearchPrinter sets IsSearching true, and again
        /// when ShowSearched sets it false on the UI thread, unless the model has been destructed
        /// by then.
        /// </summary>
        internal static IntPtr isSearchingChangedCallback_;
        internal static IntPtr printerIPInputWindowChangedCallback_;
        internal static IntPtr searchTypesChangedCallback_;
        internal static IntPtr searchedPrinterItemsChangedCallback_;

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
    internal static partial class PrinterSearchWindowPresentationModelBase_t
    {
        /// <summary>
        /// The void* is stored as its bare address in the static slot, replacing any pointer
        /// installed before.
        /// </summary>
        internal static unsafe void set_constructed_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_current_search_type_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.currentSearchTypeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_destructing_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_register_printer_enable_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.isRegisterPrinterEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_search_printer_enable_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.isSearchPrinterEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_searching_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.isSearchingChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_printer_ip_input_window_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.printerIPInputWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_search_types_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.searchTypesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_searched_printer_items_changed_delegate(void* callback)
        {
            galnenia.view_model.PrinterSearchWindowPresentationModel.searchedPrinterItemsChangedCallback_ = (IntPtr)callback;
        }
    }
}
