/*
 * Mirrors the state of a print progress presentation model, reached through a link built from an
 * IntPtr, as bindable WPF properties plus a stop command. Values flow both ways. A property setter
 * stores the value, raises PropertyChanged and then writes it to the link. A static callback
 * registered by InstallDelegates reads the new value from the link and calls the matching *Changed
 * method, which never writes back. Initialize puts callback data on the link so that ViewModelFrom
 * and the callbacks can map a link or data handle to this instance. ConstructedCallback and
 * DestructingCallback create and dispose instances when the presentation model side signals.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    public abstract class PrintProgressWindowViewModelBase : WindowViewModel
    {
        /// <summary>
        /// Set after the first cleanup, so later Dispose calls skip straight to base.Dispose.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// These backing fields are filled from the link in Initialize. After that they change only
        /// through the *Changed methods, which also raise PropertyChanged.
        /// </summary>
        private int currentPageNumber_;
        private uint maxPageNumber_;
        private byte currentPrintProgressValue_;
        private uint copiesNumber_;

        /// <summary>
        /// These Collapsed defaults never reach a binding: field initializers run before the
        /// constructor body, and Initialize overwrites both with the link's values.
        /// </summary>
        private Visibility copiesVisibility_       = Visibility.Collapsed;
        private Visibility crpMessageVisibility_   = Visibility.Collapsed;

        // CurrentPageNumber
        public int CurrentPageNumber
        {
            get { return currentPageNumber_; }
            set
            {
                // Only a real change goes further, so assigning the current value raises no
                // PropertyChanged and makes no call to the link. On a change the local field is
                // updated first and the link second.
                if (!Object.Equals(currentPageNumber_, value))
                {
                    CurrentPageNumberChanged(value);
                    // The as-cast yields null when Dispose has cleared Link or Link holds another
                    // type, and the write to the link is then skipped while the local update
                    // stands.
                    GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink;
                    if (link != null) link.CurrentPageNumber = value;
                }
            }
        }

        /// <summary>
        /// This is the shared end point of both directions. The setter calls it before writing the
        /// link, and CurrentPageNumberChangedCallback calls it with the value read from the link.
        /// It only stores and notifies, so a value coming from the link is not written back to it.
        /// </summary>
        public void CurrentPageNumberChanged(int currentPageNumber)
        {
            currentPageNumber_ = currentPageNumber;

            RaisePropertyChanged("CurrentPageNumber");
        }

        // MaxPageNumber
        public uint MaxPageNumber
        {
            get { return maxPageNumber_; }
            set
            {
                // Same flow as CurrentPageNumber, but the value is an unsigned count while the
                // current page number is a signed int.
                if (!Object.Equals(maxPageNumber_, value))
                {
                    MaxPageNumberChanged(value);
                    GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink;
                    if (link != null) link.MaxPageNumber = value;
                }
            }
        }

        public void MaxPageNumberChanged(uint maxPageNumber)
        {
            maxPageNumber_ = maxPageNumber;

            RaisePropertyChanged("MaxPageNumber");
        }

        // CurrentPrintProgressValue
        public byte CurrentPrintProgressValue
        {
            get { return currentPrintProgressValue_; }
            set
            {
                if (!Object.Equals(currentPrintProgressValue_, value))
                {
                    CurrentPrintProgressValueChanged(value);
                    GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink;
                    if (link != null) link.CurrentPrintProgressValue = value;
                }
            }
        }

        /// <summary>
        /// This is the only virtual *Changed method here, so a derived class can react to progress.
        /// Both the setter and the callback route through it, so an override sees changes from
        /// either side. As a byte, the value stays within 0 to 255.
        /// </summary>
        public virtual void CurrentPrintProgressValueChanged(byte currentPrintProgressValue)
        {
            currentPrintProgressValue_ = currentPrintProgressValue;

            RaisePropertyChanged("CurrentPrintProgressValue");
        }

        // CopiesNumber
        public uint CopiesNumber
        {
            // There is no setter. The copy count changes only through CopiesNumberChanged, which
            // CopiesNumberChangedCallback calls, so a binding cannot push a count back to the
            // link.
            get { return copiesNumber_; }
        }

        public void CopiesNumberChanged(uint copiesNumber)
        {
            copiesNumber_ = copiesNumber;

            RaisePropertyChanged("CopiesNumber");
        }

        // CopiesVisibility
        public Visibility CopiesVisibility
        {
            // Read-only like CopiesNumber; after Initialize it changes only through
            // CopiesVisibilityChanged.
            get { return copiesVisibility_; }
        }

        public void CopiesVisibilityChanged(Visibility copiesVisibility)
        {
            copiesVisibility_ = copiesVisibility;

            RaisePropertyChanged("CopiesVisibility");
        }

        // CrpMessageVisibility
        public Visibility CrpMessageVisibility
        {
            // Read-only as well; after Initialize it changes only through
            // CrpMessageVisibilityChanged.
            get { return crpMessageVisibility_; }
        }

        public void CrpMessageVisibilityChanged(Visibility crpMessageVisibility)
        {
            crpMessageVisibility_ = crpMessageVisibility;

            RaisePropertyChanged("CrpMessageVisibility");
        }

        // StopPrintCommand
        private View.Interactions.Commands.RelayCommand stopPrintCommand_;
        public View.Interactions.Commands.RelayCommand StopPrintCommand
        {
            // The command is created on first read and cached. Dispose disposes it and nulls the
            // field, so a read after Dispose builds a fresh command.
            get { return stopPrintCommand_ ?? (stopPrintCommand_ = new View.Interactions.Commands.RelayCommand(StopPrintExecute)); }
        }

        /// <summary>
        /// The parameter is ignored and the request goes to the link's StopPrint. Nothing happens
        /// once Dispose has cleared Link.
        /// </summary>
        protected void StopPrintExecute(Object param)
        {
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink;
            if (link != null) link.StopPrint();
        }

        // Constructor
        public PrintProgressWindowViewModelBase(IntPtr presentationModel)
            : base()
        {
            // Wraps the given pointer in a new link; Initialize then ties link and view model
            // together.
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink link = new GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink(presentationModel);
            Initialize(link);
        }

        // Initialize
        private void Initialize(GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink link)
        {
            Link = link;
            // Storing this callback data on the link lets ViewModelFrom(link) and the static
            // callbacks find this instance again through ObjectViewModel.ViewModelFrom.
            // FreeCallbackData in Dispose releases it.
            link.CallbackData = AllocCallbackData(this, link);

            // Fields are assigned directly rather than through the setters, so construction raises
            // no PropertyChanged and writes nothing back to the link.
            currentPageNumber_ = link.CurrentPageNumber;
            maxPageNumber_ = link.MaxPageNumber;
            currentPrintProgressValue_ = link.CurrentPrintProgressValue;
            copiesNumber_ = link.CopiesNumber;
            copiesVisibility_ = link.CopiesVisibility;
            crpMessageVisibility_ = link.CrpMessageVisibility;
        }

        // Dispose
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Commands and references are released only on an explicit dispose. Clearing Link
                // makes later setters and StopPrintExecute skip the link.
                if (disposing)
                {
                    if (stopPrintCommand_ != null) { stopPrintCommand_.Dispose(); stopPrintCommand_ = null; }
                    selfPointer_ = null;
                    Link = null;
                }
                // This sits outside the disposing check, so the callback data is freed on both
                // paths.
                FreeCallbackData(); // private data
                isDisposed_ = true;
            }

            // Called on every Dispose call, repeated ones included.
            base.Dispose(disposing);
        }

        // ViewModelFrom
        public static PrintProgressWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink link)
        {
            // A null link gives null. Otherwise the method returns the object registered in the
            // link's callback data, or null when that object is not a
            // PrintProgressWindowViewModel.
            if (link == null)
                return null;

            return ObjectViewModel.ViewModelFrom(link.CallbackData) as PrintProgressWindowViewModel;
        }

        public static ObservableCollection<PrintProgressWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink> links)
        {
            // Null or empty input gives a new empty collection, never null. Links without a
            // matching view model are dropped, so three links where one has none yield two view
            // models, in input order.
            if (links == null || links.Count == 0)
                return new ObservableCollection<PrintProgressWindowViewModel>();

            ObservableCollection<PrintProgressWindowViewModel> viewModels = new ObservableCollection<PrintProgressWindowViewModel>();
            foreach (GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink link in links)
            {
                PrintProgressWindowViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) viewModels.Add(viewModel);
            }

            return viewModels;
        }

        public static ObservableCollection<GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink> LinksFrom(ObservableCollection<PrintProgressWindowViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null rather than an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink>();
            foreach (PrintProgressWindowViewModel viewModel in viewModels)
            {
                // The direct cast throws if a Link is of another type. A disposed view model,
                // whose Link is null, adds a null entry.
                links.Add((GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        // Delegates
        public static void InstallDelegates()
        {
            // Registers each static callback below with the link type. Until this runs, none of
            // them is installed, so the presentation model side cannot create, update or dispose
            // these view models through them.
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink.InstallCurrentPageNumberChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(CurrentPageNumberChangedCallback));
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink.InstallMaxPageNumberChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MaxPageNumberChangedCallback));
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink.InstallCurrentPrintProgressValueChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(CurrentPrintProgressValueChangedCallback));
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink.InstallCopiesNumberChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(CopiesNumberChangedCallback));                        
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink.InstallCopiesVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(CopiesVisibilityChangedCallback));
            GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink.InstallCrpMessageVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(CrpMessageVisibilityChangedCallback));
        }

        // Callbacks
        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is kept in no field here; it is found later through the callback
            // data set in Initialize. AcceptsGarbageCollection stays false until
            // DestructingCallback sets it back to true.
            PrintProgressWindowViewModel viewModel = new PrintProgressWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            PrintProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrintProgressWindowViewModelBase;
            if (viewModel != null)
            {
                // Reverses the flag that ConstructedCallback set, then disposes, which frees the
                // callback data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void CurrentPageNumberChangedCallback(IntPtr data)
        {
            // Each change callback resolves the instance from data and silently drops the call
            // when none of this type is found. It reads the fresh value from the link, not from
            // data, and hands it to the *Changed method, so nothing is written back.
            PrintProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrintProgressWindowViewModelBase;
            if (viewModel != null)
                viewModel.CurrentPageNumberChanged(((GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink)viewModel.Link).CurrentPageNumber);
        }

        private static void MaxPageNumberChangedCallback(IntPtr data)
        {
            PrintProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrintProgressWindowViewModelBase;
            if (viewModel != null)
                viewModel.MaxPageNumberChanged(((GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink)viewModel.Link).MaxPageNumber);
        }

        private static void CurrentPrintProgressValueChangedCallback(IntPtr data)
        {
            PrintProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrintProgressWindowViewModelBase;
            if (viewModel != null)
                viewModel.CurrentPrintProgressValueChanged(((GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink)viewModel.Link).CurrentPrintProgressValue);
        }

        private static void CopiesNumberChangedCallback(IntPtr data)
        {
            PrintProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrintProgressWindowViewModelBase;
            if (viewModel != null)
                viewModel.CopiesNumberChanged(((GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink)viewModel.Link).CopiesNumber);
        }

        private static void CopiesVisibilityChangedCallback(IntPtr data)
        {
            PrintProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrintProgressWindowViewModelBase;
            if (viewModel != null)
                viewModel.CopiesVisibilityChanged(((GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink)viewModel.Link).CopiesVisibility);
        }

        private static void CrpMessageVisibilityChangedCallback(IntPtr data)
        {
            PrintProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrintProgressWindowViewModelBase;
            if (viewModel != null)
                viewModel.CrpMessageVisibilityChanged(((GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink)viewModel.Link).CrpMessageVisibility);
        }
    }
}
