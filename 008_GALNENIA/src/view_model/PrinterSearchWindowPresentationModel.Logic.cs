using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PrinterSearchWindowPresentationModel
    {
        private SearchTypeInfoPresentationModel currentSearchType_;
        private bool isRegisterPrinterEnable_;
        private bool isSearchPrinterEnable_;
        private bool isSearching_;
        private PrinterIPInputWindowPresentationModel printerIPInputWindow_;
        private List<SearchTypeInfoPresentationModel> searchTypes_ = new List<SearchTypeInfoPresentationModel>();
        private List<PrinterInfoPresentationModel> searchedPrinterItems_ = new List<PrinterInfoPresentationModel>();

        public SearchTypeInfoPresentationModel CurrentSearchType
        {
            get { return currentSearchType_; }
            set { Set(ref currentSearchType_, value, currentSearchTypeChangedCallback_); }
        }

        public bool IsRegisterPrinterEnable
        {
            get { return isRegisterPrinterEnable_; }
            set { Set(ref isRegisterPrinterEnable_, value, isRegisterPrinterEnableChangedCallback_); }
        }

        public bool IsSearchPrinterEnable
        {
            get { return isSearchPrinterEnable_; }
            set { Set(ref isSearchPrinterEnable_, value, isSearchPrinterEnableChangedCallback_); }
        }

        public bool IsSearching
        {
            get { return isSearching_; }
            set { Set(ref isSearching_, value, isSearchingChangedCallback_); }
        }

        public PrinterIPInputWindowPresentationModel PrinterIPInputWindow
        {
            get { return printerIPInputWindow_; }
            set { Set(ref printerIPInputWindow_, value, printerIPInputWindowChangedCallback_); }
        }

        public List<SearchTypeInfoPresentationModel> SearchTypes
        {
            get { return searchTypes_; }
            set { Set(ref searchTypes_, value, searchTypesChangedCallback_); }
        }

        public List<PrinterInfoPresentationModel> SearchedPrinterItems
        {
            get { return searchedPrinterItems_; }
            set { Set(ref searchedPrinterItems_, value, searchedPrinterItemsChangedCallback_); }
        }

        /// <summary>Closes the window through the main window that opened it.</summary>
        public void CancelRegister()
        {
            var parent = Parent as MainWindowPresentationModel;
            if (parent != null)
            {
                parent.ClosePrinterSearchWindow();
            }
        }

        /// <summary>Checks the chosen search type (printers: a later issue).</summary>
        public void CheckSearchType()
        {
            throw new NotImplementedException();
        }

        /// <summary>Makes the PrinterIPInputWindow's model; it is announced through its Constructed callback and PrinterIPInputWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPrinterIPInputWindow()
        {
            if (printerIPInputWindow_ == null || printerIPInputWindow_.IsClosed)
            {
                PrinterIPInputWindow = Construct(new PrinterIPInputWindowPresentationModel());
            }
        }

        /// <summary>Ends the PrinterIPInputWindow's model (its Destructing callback fires) and clears PrinterIPInputWindow.</summary>
        public void ClosePrinterIPInputWindow()
        {
            var window = printerIPInputWindow_;
            if (window != null)
            {
                window.Destruct();
                PrinterIPInputWindow = null;
            }
        }

        /// <summary>Registers the chosen printers (printers: a later issue).</summary>
        public void RegisterPrinter()
        {
            throw new NotImplementedException();
        }

        /// <summary>Searches the printers of the chosen search type (printers: a later issue).</summary>
        public void SearchPrinter()
        {
            throw new NotImplementedException();
        }
    }
}
