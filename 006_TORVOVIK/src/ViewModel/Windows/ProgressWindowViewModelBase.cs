/*
 * Exposes a progress window's message and canceled flag, held by a presentation model behind a
 * link, as bindable properties plus a cancel command forwarded to the link. A setter on either
 * property updates the field, raises PropertyChanged and then writes to the link. The callbacks
 * installed by InstallDelegates go the other way: they read the link and call MessageChanged or
 * IsCanceledChanged without writing back. Initialize registers callback data on the link so
 * ViewModelFrom and the callbacks can find the instance. Dispose releases that data together with
 * the command and the link.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel.Windows
{
    public abstract class ProgressWindowViewModelBase : WindowViewModel
    {
        private bool isDisposed_ = false;

        /// <summary>
        /// Set from the link in Initialize and afterwards only through MessageChanged and
        /// IsCanceledChanged.
        /// </summary>
        private string message_;
        private bool   isCanceled_;

        // Message
        public string Message
        {
            get { return message_; }
            // Equal values stop here, with no notification and no link write. Otherwise the field
            // changes first and the link second, and without a link only the field changes.
            set
            {
                // notify (back) the underlying PM
                if (!Object.Equals(message_, value))
                {
                    // Update the ViewModel
                    MessageChanged(value);

                    // Update the PM
                    GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink;
                    if (link != null) link.Message = value;
                }
            }
        }

        // Called by the PresentationModel delegate handler
        public void MessageChanged(string message) 
        {
            message_ = message;

            RaisePropertyChanged("Message");
        }

        // IsCanceled
        public bool IsCanceled
        {
            get { return isCanceled_; }
            // CancelExecute does not set this flag itself; it changes only through this setter or
            // the IsCanceledChanged callback.
            set
            {
                // notify (back) the underlying PM
                if (!Object.Equals(isCanceled_, value))
                {
                    // Update the ViewModel
                    IsCanceledChanged(value);

                    // Update the PM
                    GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink;
                    if (link != null) link.IsCanceled = value;
                }
            }
        }

        // Called by the PresentationModel delegate handler
        public void IsCanceledChanged(bool isCanceled)
        {
            // Also called by IsCanceledChangedCallback. It never writes the link, so a value from
            // the presentation model is not echoed back.
            isCanceled_ = isCanceled;

            RaisePropertyChanged("IsCanceled");
        }

        // CancelCommand
        private View.Interactions.Commands.RelayCommand cancelCommand_;
        public View.Interactions.Commands.RelayCommand CancelCommand
        {
            // Created on first use and cached; Dispose disposes and clears it.
            get { return cancelCommand_ ?? (cancelCommand_ = new View.Interactions.Commands.RelayCommand(CancelExecute)); }
        }

        /// <summary>
        /// The parameter is ignored and the link is asked to cancel; nothing happens once Dispose
        /// has cleared Link.
        /// </summary>
        protected void CancelExecute(Object param)
        {
            GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink;
            if (link != null) link.Cancel();
        }

        // Constructor
        public ProgressWindowViewModelBase(IntPtr presentationModel) 
            : base()
        {
            // Wraps the pointer in a new link before Initialize binds the two together.
            GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink link = new GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink(presentationModel);
            Initialize(link);
        }

        // Initialize
        private void Initialize(GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink link)
        {
            Link = link;
            // The callback data maps the link back to this instance for ViewModelFrom and the
            // static callbacks.
            link.CallbackData = AllocCallbackData(this, link);

            // Direct field reads avoid raising PropertyChanged or writing back during
            // construction.
            message_ = link.Message;
            isCanceled_ = link.IsCanceled;
        }

        // Dispose
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs once; repeated calls just forward to base.Dispose.
            if (!isDisposed_)
            {
                if (disposing)
                {
                    if (cancelCommand_ != null) { cancelCommand_.Dispose(); cancelCommand_ = null; }
                    selfPointer_ = null;
                    Link = null;
                }
                // Sits outside the disposing check, so the callback data is freed on both paths.
                FreeCallbackData(); // private data
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        // ViewModelFrom
        public static ProgressWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink link)
        {
            // A null link, or callback data that does not resolve to a ProgressWindowViewModel,
            // gives null.
            if (link == null)
                return null;

            return ObjectViewModel.ViewModelFrom(link.CallbackData) as ProgressWindowViewModel;
        }

        public static ObservableCollection<ProgressWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink> links)
        {
            // Empty or null input gives an empty collection. Links without a view model are left
            // out, so the result can be shorter than the input.
            if (links == null || links.Count == 0)
                return new ObservableCollection<ProgressWindowViewModel>();

            ObservableCollection<ProgressWindowViewModel> viewModels = new ObservableCollection<ProgressWindowViewModel>();
            foreach (GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink link in links)
            {
                ProgressWindowViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) viewModels.Add(viewModel);
            }

            return viewModels;
        }

        public static ObservableCollection<GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink> LinksFrom(ObservableCollection<ProgressWindowViewModel> viewModels)
        {
            // Returns null, not an empty collection, for null or empty input. A disposed view
            // model contributes a null entry because its Link was cleared.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink>();
            foreach (ProgressWindowViewModel viewModel in viewModels)
            {
                links.Add((GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        // Delegates
        public static void InstallDelegates()
        {
            // Registers the four static callbacks; until then, none of them is registered with the
            // link type.
            GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink.InstallMessageChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MessageChangedCallback));
            GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink.InstallIsCanceledChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsCanceledChangedCallback));
        }

        // Callbacks
        private static void ConstructedCallback(IntPtr data)
        {
            // Not stored in any field; it is reached later through its callback data.
            // AcceptsGarbageCollection stays false until DestructingCallback resets it.
            ProgressWindowViewModel viewModel = new ProgressWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            // Sets the flag back to true, then disposes, which frees the callback data and clears
            // the link.
            ProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as ProgressWindowViewModelBase;
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void MessageChangedCallback(IntPtr data)
        {
            // Drops the call when no instance of this type is found; otherwise it reads the
            // message from the link and stores it without writing back.
            ProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as ProgressWindowViewModelBase;
            if (viewModel != null)
                viewModel.MessageChanged(((GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink)viewModel.Link).Message);
        }

        private static void IsCanceledChangedCallback(IntPtr data)
        {
            ProgressWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as ProgressWindowViewModelBase;
            if (viewModel != null)
                viewModel.IsCanceledChanged(((GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink)viewModel.Link).IsCanceled);
        }
    }
}
