using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace galnenia.view_model
{
    /// <summary>
    /// Searches the network for printers: the search datagram goes to the addresses that the
    /// preference names (<see cref="PrinterConnection.SearchAddressKey"/>), those of the chosen
    /// type's address family (automatic, SNMP and IPv4/IPv6: all); each printer that answers is
    /// listed, the registered ones marked, and the chosen ones (IsTarget) are registered.
    /// </summary>
    public partial class PrinterSearchWindowPresentationModel
    {
        /// <summary>The search types' strings, and the address families that each searches (none: all).</summary>
        private static readonly string[] SearchTypeKeys =
        {
            "IDS_PRINTERSEARCH_AUTO", "IDS_PRINTERSEARCH_SNMP", "IDS_PRINTERSEARCH_IPV4", "IDS_PRINTERSEARCH_IPV6", "IDS_PRINTERSEARCH_IPV4_IPV6",
        };
        private static readonly AddressFamily[] SearchTypeFamilies =
        {
            AddressFamily.Unspecified, AddressFamily.Unspecified, AddressFamily.InterNetwork, AddressFamily.InterNetworkV6, AddressFamily.Unspecified,
        };

        private SearchTypeInfoPresentationModel currentSearchType_;
        private bool isRegisterPrinterEnable_;
        private bool isSearchPrinterEnable_;
        private bool isSearching_;
        private PrinterIPInputWindowPresentationModel printerIPInputWindow_;
        private List<SearchTypeInfoPresentationModel> searchTypes_ = new List<SearchTypeInfoPresentationModel>();
        private List<PrinterInfoPresentationModel> searchedPrinterItems_ = new List<PrinterInfoPresentationModel>();

        /// <summary>Makes the search types; the first is chosen.</summary>
        public PrinterSearchWindowPresentationModel()
        {
            searchTypes_ = SearchTypeKeys.Select(key =>
            {
                var searchType = Construct(new SearchTypeInfoPresentationModel());
                searchType.Name = Services.GetString(key);
                return searchType;
            }).ToList();
            currentSearchType_ = searchTypes_[0];
            CheckSearchType();
        }

        public SearchTypeInfoPresentationModel CurrentSearchType
        {
            get { return currentSearchType_; }
            set
            {
                if (Set(ref currentSearchType_, value, currentSearchTypeChangedCallback_))
                {
                    CheckSearchType();
                }
            }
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

        /// <summary>
        /// A search can start when none runs and the preference names an address of the chosen
        /// type; printers can be registered when none runs and an unregistered one is chosen.
        /// </summary>
        public void CheckSearchType()
        {
            IsSearchPrinterEnable = !isSearching_ && SearchAddresses().Count > 0;
            IsRegisterPrinterEnable = !isSearching_ && searchedPrinterItems_.Any(p => p.IsTarget && p.NotRegistered);
        }

        /// <summary>The addresses that the chosen search type sends the datagram to.</summary>
        private List<string> SearchAddresses()
        {
            var index = searchTypes_.IndexOf(currentSearchType_);
            if (index < 0)
            {
                return new List<string>();
            }
            var family = SearchTypeFamilies[index];
            return PrinterConnection.SearchAddresses.Where(a => family == AddressFamily.Unspecified || PrinterConnection.FamilyOf(a) == family).ToList();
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

        /// <summary>Registers the chosen printers with the main window and closes the window.</summary>
        public void RegisterPrinter()
        {
            var chosen = searchedPrinterItems_.Where(p => p.IsTarget && p.NotRegistered).Select(p => p.Copy()).ToList();
            MainWindowPresentationModel.Of(this).AddPrinters(chosen);
            CancelRegister();
        }

        /// <summary>
        /// Sends the search datagram and, off the UI thread, waits for the answers; IsSearching
        /// holds meanwhile. The printers that answered then replace SearchedPrinterItems.
        /// </summary>
        public void SearchPrinter()
        {
            var addresses = SearchAddresses();
            if (isSearching_ || addresses.Count == 0)
            {
                return;
            }
            IsSearching = true;
            CheckSearchType();
            PrinterConnection.InBackground(this, token =>
            {
                var answers = PrinterConnection.Search(addresses, token);
                PrinterConnection.OnUiThread(() => ShowSearched(answers));
            });
        }

        /// <summary>Lists the printers that answered, marking those registered already.</summary>
        private void ShowSearched(List<PrinterCapabilities> answers)
        {
            if (IsDestructed)
            {
                return;
            }
            var registered = MainWindowPresentationModel.Of(this).RegisteredPrinterItems;
            var old = searchedPrinterItems_;
            SearchedPrinterItems = answers.Select(answer =>
            {
                var printer = Construct(PrinterInfoPresentationModel.From(answer, answer.Value("Address")));
                printer.NotRegistered = !registered.Any(p => p.PortName == printer.PortName);
                return printer;
            }).ToList();
            foreach (var printer in old)
            {
                printer.Destruct();
            }
            IsSearching = false;
            CheckSearchType();
        }
    }
}
