/*
 * Mirrors a native presentation model for the printer-search window as bindable properties and
 * commands, and adds a concrete subclass that changes how a search starts. The constructor wraps
 * the IntPtr in a link, registers callback data and copies every property from the link, resolving
 * nested objects into their own view models. Setters compare, store, notify and then push link
 * forms to the model. Model-side changes arrive through static callbacks from InstallDelegates,
 * which call the matching ...Changed method and never write back. The two Is...Enable flags have
 * no setter, so they flow only from the model. Once Dispose clears Link, every command does
 * nothing.
 */
using System;
using System.Collections.ObjectModel;
using TORVOVIK;
using TORVOVIK.ViewModel;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    #region Presentation model.
    /// <summary>
    /// Concrete type that ConstructedCallback creates and ViewModelFrom casts to. Its only change
    /// in behaviour is the order of steps in SearchPrinterExecute.
    /// </summary>
    public class PrinterSearchWindowViewModel : PrinterSearchWindowViewModelBase
    {
        #region Constructor/Destructor.

        public PrinterSearchWindowViewModel(IntPtr presentationModel) :
            base(presentationModel) { }

        /// <summary>
        /// A separate private flag from the base class's field of the same name. It never blocks
        /// base.Dispose, so the base class's own guard decides what is released.
        /// </summary>
        private bool isDisposed_;

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_) {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion // Constructor/Destructor.

        #region Override.

        /// <summary>
        /// Runs CheckSearchType on the model before SearchPrinter, so each search started through
        /// SearchPrinterCommand is preceded by the check. The same param goes to both calls, and
        /// neither uses it. With Link null, both calls do nothing.
        /// </summary>
        protected override void SearchPrinterExecute(object param)
        {
            CheckSearchTypeExecute(param);
            base.SearchPrinterExecute(param);
        }

        #endregion // Override.
    }
    #endregion // Presentation model.

    #region Presentation model base.
    public abstract class PrinterSearchWindowViewModelBase : WindowViewModel
    {
        #region Properties.
        // SearchedPrinterItems property.
        private ObservableCollection<PrinterInfoViewModel> searchedPrinterItems_;

        /// <summary>
        /// For two collections, Object.Equals compares references, so reassigning the same instance
        /// after editing its items sends nothing. A new instance is announced first and then
        /// converted to links for the model.
        /// </summary>
        public ObservableCollection<PrinterInfoViewModel> SearchedPrinterItems
        {
            get { return searchedPrinterItems_; }
            set
            {
                if (!Object.Equals(searchedPrinterItems_, value))
                {
                    SearchedPrinterItemsChanged(value); // Call partial.
                    PrinterSearchWindowPresentationModelLink link =
                        (PrinterSearchWindowPresentationModelLink)Link;
                    if (link != null) {
                        link.SearchedPrinterItems = PrinterInfoViewModelBase.LinksFrom(value);
                    }
                }
            }
        }

        /// <summary>
        /// Virtual, so a subclass can react to a change from either direction, because both the
        /// setter and SearchedPrinterItemsChangedCallback call it. It only stores and notifies,
        /// which keeps model-originated changes from being echoed back.
        /// </summary>
        public virtual void SearchedPrinterItemsChanged(ObservableCollection<PrinterInfoViewModel> searchedPrinterItems)
        {
            searchedPrinterItems_ = searchedPrinterItems;
            RaisePropertyChanged("SearchedPrinterItems");
        }

        // IsSearching property.
        private bool isSearching_;

        /// <summary>
        /// A bool compared by value: setting the current value again does nothing, and only a real
        /// change reaches the model.
        /// </summary>
        public bool IsSearching
        {
            get { return isSearching_; }
            set
            {
                if (!Object.Equals(isSearching_, value))
                {
                    IsSearchingChanged(value); // Call partial.
                    PrinterSearchWindowPresentationModelLink link =
                        (PrinterSearchWindowPresentationModelLink)Link;
                    if (link != null) {
                        link.IsSearching = value;
                    }
                }
            }
        }

        public virtual void IsSearchingChanged(bool isSearching)
        {
            isSearching_ = isSearching;
            RaisePropertyChanged("IsSearching");
        }

        // CurrentSearchType property.
        private SearchTypeInfoViewModel currentSearchType_;

        /// <summary>
        /// Setting null stores null and, through the null-conditional, sends a null link to the
        /// model. Any other value must carry a SearchTypeInfoPresentationModelLink as its Link for
        /// the cast to succeed.
        /// </summary>
        public SearchTypeInfoViewModel CurrentSearchType
        {
            get { return currentSearchType_; }
            set
            {
                if (!Object.Equals(currentSearchType_, value))
                {
                    CurrentSearchTypeChanged(value); // Call partial.
                    PrinterSearchWindowPresentationModelLink link =
                        (PrinterSearchWindowPresentationModelLink)Link;
                    if (link != null) {
                        link.CurrentSearchType = (SearchTypeInfoPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other change methods in this class, this one is not virtual, so a subclass
        /// cannot override it.
        /// </summary>
        public void CurrentSearchTypeChanged(SearchTypeInfoViewModel currentSearchType)
        {
            currentSearchType_ = currentSearchType;
            RaisePropertyChanged("CurrentSearchType");
        }

        // PrinterIPInputWindow property.
        private PrinterIPInputWindowViewModel printerIPInputWindow_;

        /// <summary>
        /// Holds the child input window's view model. The model receives the child's link, and a
        /// null value clears the model's reference in the same way as CurrentSearchType.
        /// </summary>
        public PrinterIPInputWindowViewModel PrinterIPInputWindow
        {
            get { return printerIPInputWindow_; }
            set
            {
                if (!Object.Equals(printerIPInputWindow_, value))
                {
                    PrinterIPInputWindowChanged(value); // Call partial.
                    PrinterSearchWindowPresentationModelLink link =
                        (PrinterSearchWindowPresentationModelLink)Link;
                    if (link != null) {
                        link.PrinterIPInputWindow = (PrinterIPInputWindowPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        public virtual void PrinterIPInputWindowChanged(PrinterIPInputWindowViewModel printerIPInputWindow)
        {
            printerIPInputWindow_ = printerIPInputWindow;
            RaisePropertyChanged("PrinterIPInputWindow");
        }

        // SearchTypes property.
        private ObservableCollection<SearchTypeInfoViewModel> searchTypes_;

        /// <summary>
        /// Same reference comparison as SearchedPrinterItems. The list is converted with
        /// SearchTypeInfoViewModelBase.LinksFrom before being sent.
        /// </summary>
        public ObservableCollection<SearchTypeInfoViewModel> SearchTypes
        {
            get { return searchTypes_; }
            set
            {
                if (!Object.Equals(searchTypes_, value))
                {
                    SearchTypesChanged(value); // Call partial.
                    PrinterSearchWindowPresentationModelLink link =
                        (PrinterSearchWindowPresentationModelLink)Link;
                    if (link != null) {
                        link.SearchTypes = SearchTypeInfoViewModelBase.LinksFrom(value);
                    }
                }
            }
        }

        public virtual void SearchTypesChanged(ObservableCollection<SearchTypeInfoViewModel> searchTypes)
        {
            searchTypes_ = searchTypes;
            RaisePropertyChanged("SearchTypes");
        }

        // IsRegisterPrinterEnable property.
        private bool isRegisterPrinterEnable_;

        /// <summary>
        /// Read-only for bindings. The value comes from the link in Initialize and afterwards
        /// through IsRegisterPrinterEnableChangedCallback, and it is never written back to the
        /// model.
        /// </summary>
        public bool IsRegisterPrinterEnable
        {
            get { return isRegisterPrinterEnable_; }
        }

        /// <summary>
        /// Public, so code on the view side can call it too, but doing so changes only the local
        /// field and raises PropertyChanged; the model is not told.
        /// </summary>
        public void IsRegisterPrinterEnableChanged(bool isRegisterPrinterEnable)
        {
            isRegisterPrinterEnable_ = isRegisterPrinterEnable;
            RaisePropertyChanged("IsRegisterPrinterEnable");
        }

        // IsSearchPrinterEnable property.
        private bool isSearchPrinterEnable_;

        /// <summary>
        /// Same one-way flow as IsRegisterPrinterEnable: set from the link at construction and by
        /// IsSearchPrinterEnableChangedCallback afterwards.
        /// </summary>
        public bool IsSearchPrinterEnable
        {
            get { return isSearchPrinterEnable_; }
        }

        public void IsSearchPrinterEnableChanged(bool isSearchPrinterEnable)
        {
            isSearchPrinterEnable_ = isSearchPrinterEnable;
            RaisePropertyChanged("IsSearchPrinterEnable");
        }

        #endregion

        #region SearchPrinterCommand.

        private RelayCommand searchPrinterCommand_;

        /// <summary>
        /// The cached command is bound to the virtual SearchPrinterExecute, so in
        /// PrinterSearchWindowViewModel it runs the overridden version.
        /// </summary>
        public RelayCommand SearchPrinterCommand
        {
            get {
                return searchPrinterCommand_ ?? (searchPrinterCommand_ =
                    new RelayCommand(SearchPrinterExecute));
            }
        }

        /// <summary>
        /// Virtual so that PrinterSearchWindowViewModel can run CheckSearchType first. The base
        /// version only asks the model to search.
        /// </summary>
        protected virtual void SearchPrinterExecute(object param)
        {
            PrinterSearchWindowPresentationModelLink link =
                (PrinterSearchWindowPresentationModelLink)Link;
            if (link != null) {
                link.SearchPrinter();
            }
        }

        #endregion // SearchPrinterCommand.

        #region CancelRegisterCommand.

        private RelayCommand cancelRegisterCommand_;

        public RelayCommand CancelRegisterCommand
        {
            get {
                return cancelRegisterCommand_ ?? (cancelRegisterCommand_ =
                    new RelayCommand(CancelRegisterExecute));
            }
        }

        protected void CancelRegisterExecute(object param)
        {
            PrinterSearchWindowPresentationModelLink link =
                (PrinterSearchWindowPresentationModelLink)Link;
            if (link != null) {
                link.CancelRegister();
            }
        }

        #endregion // CancelRegisterCommand.

        #region RegisterPrinterCommand.

        private RelayCommand registerPrinterCommand_;

        public RelayCommand RegisterPrinterCommand
        {
            get {
                return registerPrinterCommand_ ?? (registerPrinterCommand_ =
                    new RelayCommand(RegisterPrinterExecute));
            }
        }

        /// <summary>
        /// Forwards to the model and sets no property here. Any change to IsRegisterPrinterEnable
        /// or to the lists arrives later through the callbacks.
        /// </summary>
        protected void RegisterPrinterExecute(object param)
        {
            PrinterSearchWindowPresentationModelLink link =
                (PrinterSearchWindowPresentationModelLink)Link;
            if (link != null) {
                link.RegisterPrinter();
            }
        }

        #endregion // RegisterPrinterCommand.

        #region CheckSearchTypeCommand.

        private RelayCommand checkSearchTypeCommand_;

        public RelayCommand CheckSearchTypeCommand
        {
            get {
                return checkSearchTypeCommand_ ?? (checkSearchTypeCommand_ =
                    new RelayCommand(CheckSearchTypeExecute));
            }
        }

        /// <summary>
        /// Also called directly by the derived SearchPrinterExecute, not only through
        /// CheckSearchTypeCommand, so any param value must be accepted.
        /// </summary>
        protected void CheckSearchTypeExecute(object param)
        {
            PrinterSearchWindowPresentationModelLink link =
                (PrinterSearchWindowPresentationModelLink)Link;
            if (link != null) {
                link.CheckSearchType();
            }
        }

        #endregion // CheckSearchTypeCommand.

        #region OpenPrinterIPInputWindowCommand.

        private RelayCommand openPrinterIPInputWindowCommand_;

        public RelayCommand OpenPrinterIPInputWindowCommand
        {
            get {
                return openPrinterIPInputWindowCommand_ ?? (openPrinterIPInputWindowCommand_ =
                    new RelayCommand(OpenPrinterIPInputWindowExecute));
            }
        }

        /// <summary>
        /// Does not touch PrinterIPInputWindow itself. A window object provided by the model
        /// reaches this view model through PrinterIPInputWindowChangedCallback.
        /// </summary>
        protected void OpenPrinterIPInputWindowExecute(object param)
        {
            PrinterSearchWindowPresentationModelLink link =
                (PrinterSearchWindowPresentationModelLink)Link;
            if (link != null) {
                link.OpenPrinterIPInputWindow();
            }
        }

        #endregion // OpenPrinterIPInputWindowCommand.

        #region Constructor.

        public PrinterSearchWindowViewModelBase(IntPtr presentationModel)
        {
            var modelLink = new PrinterSearchWindowPresentationModelLink(presentationModel);
            // Initialize must see the wrapped link, because it stores the link, registers callback
            // data on it and reads all seven properties from it.
            Initialize(modelLink); // Init base..
        }

        private void Initialize(PrinterSearchWindowPresentationModelLink link)
        {
            Link = link;
            // The stored callback data lets ViewModelFrom and the static callbacks map the link
            // back to this object.
            link.CallbackData = AllocCallbackData(this, link);

            // Init properties.
            searchedPrinterItems_ = PrinterInfoViewModelBase.ViewModelsFrom(link.SearchedPrinterItems);
            isSearching_ = link.IsSearching;
            // Single nested objects are mapped with the ViewModelFrom of their own view-model
            // type, and collections with ViewModelsFrom. Fields are set directly, so no
            // PropertyChanged is raised and nothing is sent back.
            currentSearchType_ = SearchTypeInfoViewModelBase.ViewModelFrom(link.CurrentSearchType);
            printerIPInputWindow_ = PrinterIPInputWindowViewModelBase.ViewModelFrom(link.PrinterIPInputWindow);
            searchTypes_ = SearchTypeInfoViewModelBase.ViewModelsFrom(link.SearchTypes);
            isRegisterPrinterEnable_ = link.IsRegisterPrinterEnable;
            isSearchPrinterEnable_ = link.IsSearchPrinterEnable;
        }

        #endregion // Constructor.

        #region Destructor / Dispose.

        /// <summary>
        /// Guards the body so that later calls only reach base.Dispose.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Clears only the reference fields; the two bools and IsSearching keep their values.
        /// Commands are disposed and nulled when disposing, while FreeCallbackData runs whether or
        /// not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_) {
                if (disposing) {
                    // Clear properties.
                    searchedPrinterItems_ = null;
                    currentSearchType_ = null;
                    printerIPInputWindow_ = null;
                    searchTypes_ = null;

                    // Remove commands.
                    if (searchPrinterCommand_ != null) {
                        searchPrinterCommand_.Dispose();
                        searchPrinterCommand_ = null;
                    }
                    if (cancelRegisterCommand_ != null) {
                        cancelRegisterCommand_.Dispose();
                        cancelRegisterCommand_ = null;
                    }
                    if (registerPrinterCommand_ != null) {
                        registerPrinterCommand_.Dispose();
                        registerPrinterCommand_ = null;
                    }
                    if (checkSearchTypeCommand_ != null) {
                        checkSearchTypeCommand_.Dispose();
                        checkSearchTypeCommand_ = null;
                    }
                    if (openPrinterIPInputWindowCommand_ != null) {
                        openPrinterIPInputWindowCommand_.Dispose();
                        openPrinterIPInputWindowCommand_ = null;
                    }

                    selfPointer_ = null;
                    // After this every setter and command sees a null Link and skips the model.
                    Link = null;
                }
                // Release unmanaged resources.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion // Destructor/Dispose.

        #region ViewModel related.

        /// <summary>
        /// A null link gives null. Otherwise the object registered for the link's callback data is
        /// cast to the concrete PrinterSearchWindowViewModel.
        /// </summary>
        public static PrinterSearchWindowViewModel ViewModelFrom(PrinterSearchWindowPresentationModelLink link)
        {
            if (link == null) {
                return null;
            }
            return (PrinterSearchWindowViewModel)
                ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Unresolved links are dropped, so the result can be shorter than the input. Null or empty
        /// input gives an empty collection, not null.
        /// </summary>
        public static ObservableCollection<PrinterSearchWindowViewModel>
            ViewModelsFrom(ObservableCollection<PrinterSearchWindowPresentationModelLink> links)
        {
            if (links == null || links.Count == 0) {
                return new ObservableCollection<PrinterSearchWindowViewModel>();
            }
            ObservableCollection<PrinterSearchWindowViewModel> viewModels =
                new ObservableCollection<PrinterSearchWindowViewModel>();
            foreach (PrinterSearchWindowPresentationModelLink link in links) {
                PrinterSearchWindowViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Null or empty input gives null, unlike ViewModelsFrom. Otherwise there is one entry per
        /// view model, in order, taken from each view model's Link.
        /// </summary>
        public static ObservableCollection<PrinterSearchWindowPresentationModelLink>
            LinksFrom(ObservableCollection<PrinterSearchWindowViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }
            ObservableCollection<PrinterSearchWindowPresentationModelLink> links =
                new ObservableCollection<PrinterSearchWindowPresentationModelLink>();
            foreach (PrinterSearchWindowViewModel viewModel in viewModels) {
                links.Add((PrinterSearchWindowPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        #endregion // ViewModel related.

        #region PresentationModel callbacks.

        // Install delegates such as constructed, destructing and property changed from a presentation model.
        public static void InstallDelegates()
        {
            // Constructed, destructing, property changed delegates.
            PrinterSearchWindowPresentationModelLink.InstallConstructedDelegate(
                ConstructedCallback);
            // Registers one callback per notification on the link type. Each callback finds its
            // view model from the data pointer alone.
            PrinterSearchWindowPresentationModelLink.InstallDestructingDelegate(
                DestructingCallback);
            PrinterSearchWindowPresentationModelLink.InstallSearchedPrinterItemsChangedDelegate(
                SearchedPrinterItemsChangedCallback);
            PrinterSearchWindowPresentationModelLink.InstallIsSearchingChangedDelegate(
                IsSearchingChangedCallback);
            PrinterSearchWindowPresentationModelLink.InstallCurrentSearchTypeChangedDelegate(
                CurrentSearchTypeChangedCallback);
            PrinterSearchWindowPresentationModelLink.InstallPrinterIPInputWindowChangedDelegate(
                PrinterIPInputWindowChangedCallback);
            PrinterSearchWindowPresentationModelLink.InstallSearchTypesChangedDelegate(
                SearchTypesChangedCallback);
            PrinterSearchWindowPresentationModelLink.InstallIsRegisterPrinterEnableChangedDelegate(
                IsRegisterPrinterEnableChangedCallback);
            PrinterSearchWindowPresentationModelLink.InstallIsSearchPrinterEnableChangedDelegate(
                IsSearchPrinterEnableChangedCallback);
        }

        // Delegate methods for constructed, destructed, propertychanged callback from presentation model or host side.
        private static void ConstructedCallback(IntPtr data)
        {
            // The instance is not kept in a field here and is found later by resolving its
            // callback data. AcceptsGarbageCollection remains false until DestructingCallback
            // releases it.
            PrinterSearchWindowViewModel viewModel = new PrinterSearchWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            // If no view model is registered for the data, nothing happens. Otherwise the object
            // is first allowed to be collected and then disposed, which frees its callback data.
            PrinterSearchWindowViewModelBase viewModel =
                (PrinterSearchWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void SearchedPrinterItemsChangedCallback(IntPtr data)
        {
            PrinterSearchWindowViewModelBase viewModel =
                (PrinterSearchWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Rebuilds the collection from the link's current value, so each notification
                // gives bindings a new collection instance rather than editing the old one.
                viewModel.SearchedPrinterItemsChanged(PrinterInfoViewModelBase.ViewModelsFrom(
                    ((PrinterSearchWindowPresentationModelLink)viewModel.Link).SearchedPrinterItems));
            }
        }

        private static void IsSearchingChangedCallback(IntPtr data)
        {
            PrinterSearchWindowViewModelBase viewModel =
                (PrinterSearchWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Reads the current value from the link and stores it through IsSearchingChanged,
                // without sending it back to the model.
                viewModel.IsSearchingChanged(
                    ((PrinterSearchWindowPresentationModelLink)viewModel.Link).IsSearching);
            }
        }

        private static void CurrentSearchTypeChangedCallback(IntPtr data)
        {
            PrinterSearchWindowViewModelBase viewModel =
                (PrinterSearchWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // A null link from the model becomes a null CurrentSearchType, because
                // SearchTypeInfoViewModelBase.ViewModelFrom is handed the link as it is.
                viewModel.CurrentSearchTypeChanged(SearchTypeInfoViewModelBase.ViewModelFrom(
                    ((PrinterSearchWindowPresentationModelLink)viewModel.Link).CurrentSearchType));
            }
        }

        private static void PrinterIPInputWindowChangedCallback(IntPtr data)
        {
            PrinterSearchWindowViewModelBase viewModel =
                (PrinterSearchWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Resolves the child window's link to its view model, so the property holds the
                // same object that the child's own callbacks use.
                viewModel.PrinterIPInputWindowChanged(PrinterIPInputWindowViewModelBase.ViewModelFrom(
                    ((PrinterSearchWindowPresentationModelLink)viewModel.Link).PrinterIPInputWindow));
            }
        }

        private static void SearchTypesChangedCallback(IntPtr data)
        {
            PrinterSearchWindowViewModelBase viewModel =
                (PrinterSearchWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Like SearchedPrinterItemsChangedCallback, this replaces the whole SearchTypes
                // collection on each notification.
                viewModel.SearchTypesChanged(SearchTypeInfoViewModelBase.ViewModelsFrom(
                    ((PrinterSearchWindowPresentationModelLink)viewModel.Link).SearchTypes));
            }
        }

        private static void IsRegisterPrinterEnableChangedCallback(IntPtr data)
        {
            PrinterSearchWindowViewModelBase viewModel =
                (PrinterSearchWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // This callback and Initialize are the only places in this class that update
                // IsRegisterPrinterEnable.
                viewModel.IsRegisterPrinterEnableChanged(
                    ((PrinterSearchWindowPresentationModelLink)viewModel.Link).IsRegisterPrinterEnable);
            }
        }

        private static void IsSearchPrinterEnableChangedCallback(IntPtr data)
        {
            PrinterSearchWindowViewModelBase viewModel =
                (PrinterSearchWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Same one-way update for IsSearchPrinterEnable: read from the link, stored and
                // announced, never written back.
                viewModel.IsSearchPrinterEnableChanged(
                    ((PrinterSearchWindowPresentationModelLink)viewModel.Link).IsSearchPrinterEnable);
            }
        }

        #endregion // PresentationModel callbacks.
    }
    #endregion // Presentation model base.
}
