/*
 * Exposes the printer search window's model to the view: the search types and the chosen one, the
 * printers found, searching and enabled flags, and the address entry sub-window. It also offers
 * commands to search, register, cancel, check the search type and open the address window. Model
 * objects reach the view through LinkOf and return through ModelOf, and all other members pass
 * straight through.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrinterSearchWindowPresentationModel"/>).</summary>
    public partial class PrinterSearchWindowPresentationModelLink
    {
        private PrinterSearchWindowPresentationModel PrinterSearchWindowModel
        {
            get { return ModelAs<PrinterSearchWindowPresentationModel>(); }
        }

        public SearchTypeInfoPresentationModelLink CurrentSearchType
        {
            // The chosen type becomes its link on each read and its model again on each write, so
            // the view and the SearchTypes list hold link objects while the model holds model
            // objects.
            get { return LinkOf<SearchTypeInfoPresentationModelLink>(PrinterSearchWindowModel.CurrentSearchType); }
            set { PrinterSearchWindowModel.CurrentSearchType = ModelOf<SearchTypeInfoPresentationModel>(value); }
        }

        public bool IsRegisterPrinterEnable
        {
            get { return PrinterSearchWindowModel.IsRegisterPrinterEnable; }
        }

        public bool IsSearchPrinterEnable
        {
            get { return PrinterSearchWindowModel.IsSearchPrinterEnable; }
        }

        public bool IsSearching
        {
            get { return PrinterSearchWindowModel.IsSearching; }
            set { PrinterSearchWindowModel.IsSearching = value; }
        }

        public PrinterIPInputWindowPresentationModelLink PrinterIPInputWindow
        {
            get { return LinkOf<PrinterIPInputWindowPresentationModelLink>(PrinterSearchWindowModel.PrinterIPInputWindow); }
            // The view can replace the sub-window; the link it passes is unwrapped with ModelOf
            // before the model stores it.
            set { PrinterSearchWindowModel.PrinterIPInputWindow = ModelOf<PrinterIPInputWindowPresentationModel>(value); }
        }

        public ObservableCollection<SearchTypeInfoPresentationModelLink> SearchTypes
        {
            get { return new ObservableCollection<SearchTypeInfoPresentationModelLink>(PrinterSearchWindowModel.SearchTypes.Select(LinkOf<SearchTypeInfoPresentationModelLink>)); }
            set { PrinterSearchWindowModel.SearchTypes = value == null ? new List<SearchTypeInfoPresentationModel>() : value.Select(ModelOf<SearchTypeInfoPresentationModel>).ToList(); }
        }

        public ObservableCollection<PrinterInfoPresentationModelLink> SearchedPrinterItems
        {
            get { return new ObservableCollection<PrinterInfoPresentationModelLink>(PrinterSearchWindowModel.SearchedPrinterItems.Select(LinkOf<PrinterInfoPresentationModelLink>)); }
            // Setting null leaves the model with an empty found-printer list; otherwise the links
            // are unwrapped into a new list.
            set { PrinterSearchWindowModel.SearchedPrinterItems = value == null ? new List<PrinterInfoPresentationModel>() : value.Select(ModelOf<PrinterInfoPresentationModel>).ToList(); }
        }

        public void CancelRegister()
        {
            PrinterSearchWindowModel.CancelRegister();
        }

        public void CheckSearchType()
        {
            PrinterSearchWindowModel.CheckSearchType();
        }

        public void OpenPrinterIPInputWindow()
        {
            PrinterSearchWindowModel.OpenPrinterIPInputWindow();
        }

        public void RegisterPrinter()
        {
            PrinterSearchWindowModel.RegisterPrinter();
        }

        public void SearchPrinter()
        {
            PrinterSearchWindowModel.SearchPrinter();
        }
    }
}
