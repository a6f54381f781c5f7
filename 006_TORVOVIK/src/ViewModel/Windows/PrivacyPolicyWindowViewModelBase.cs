/*
 * Presents a privacy policy window's title and text, held behind a presentation model link, as
 * bindable properties, with OK and Cancel commands forwarded to the link. A setter stores a
 * changed value, raises PropertyChanged and then writes it to the link. The callbacks installed by
 * InstallDelegates read the link and call TitleChanged or TextChanged, which never write back. The
 * constructor wraps the given pointer in a link and registers callback data on it so ViewModelFrom
 * and the callbacks can find this instance. ConstructedCallback and DestructingCallback create and
 * dispose instances on signals from the presentation model side.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel.Windows
{
    // class PrivacyPolicyWindowViewModelBase
    //
    // The base ViewModel class for the PrivacyPolicyWindow class.
    public abstract class PrivacyPolicyWindowViewModelBase : WindowViewModel
    {
        /// <summary>
        /// Set after the first cleanup; later Dispose calls only forward to the base.
        /// </summary>
        private bool isDisposed_ = false;

        /// <summary>
        /// Filled from the link in Initialize, then changed only through TitleChanged and
        /// TextChanged.
        /// </summary>
        private string title_;
        private string text_;

        // Title
        public string Title
        {
            get { return title_; }
            // Object.Equals compares strings by value, so assigning equal text does nothing. Null
            // counts as a value, so going from null to an empty string is a change.
            set 
            {
                // notify (back) the underlying PM
                if (!Object.Equals(title_, value))
                {
                    // Update the ViewModel
                    TitleChanged(value);

                    // Update the PM
                    GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink;
                    // Skipped once Dispose has cleared Link, leaving only the local field and the
                    // notification updated.
                    if (link != null) link.Title = value;
                }
            }
        }

        // Called by the PresentationModel delegate handler
        public void TitleChanged(string title) 
        {
            // Reached from the setter and from TitleChangedCallback. It stores and notifies only,
            // so a title coming from the link is not sent back to it.
            title_ = title;

            RaisePropertyChanged("Title");
        }

        // Text
        public string Text
        {
            get { return text_; }
            // Same flow as Title: the local update and notification come first, then the link
            // write, and an unchanged value causes no work at all.
            set
            {
                // notify (back) the underlying PM
                if (!Object.Equals(text_, value))
                {
                    // Update the ViewModel
                    TextChanged(value);

                    // Update the PM
                    GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink;
                    if (link != null) link.Text = value;
                }
            }
        }

        // Called by the PresentationModel delegate handler
        public void TextChanged(string text)
        {
            // Also called by TextChangedCallback with the value read from the link.
            text_ = text;

            RaisePropertyChanged("Text");
        }

        // OkCommand
        private View.Interactions.Commands.RelayCommand okCommand_;
        public View.Interactions.Commands.RelayCommand OkCommand
        {
            // Built lazily and cached. Dispose disposes and nulls it, so a later read builds a new
            // one.
            get { return okCommand_ ?? (okCommand_ = new View.Interactions.Commands.RelayCommand(OkExecute)); }
        }

        /// <summary>
        /// Ignores the parameter and forwards to the link's Ok; it does nothing without a link.
        /// </summary>
        protected void OkExecute(Object param)
        {
            GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink;
            if (link != null) link.Ok();
        }

        // CancelCommand
        private View.Interactions.Commands.RelayCommand cancelCommand_;
        public View.Interactions.Commands.RelayCommand CancelCommand
        {
            get { return cancelCommand_ ?? (cancelCommand_ = new View.Interactions.Commands.RelayCommand(CancelExecute)); }
        }

        /// <summary>
        /// Same pattern as OkExecute, forwarding to the link's Cancel.
        /// </summary>
        protected void CancelExecute(Object param)
        {
            GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink link = Link as GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink;
            if (link != null) link.Cancel();
        }

        // Constructor
        public PrivacyPolicyWindowViewModelBase(IntPtr presentationModel)
            : base()
        {
            // The given pointer is wrapped in a new link, and Initialize then binds it to this
            // instance.
            GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink link = new GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink(presentationModel);
            Initialize(link);
        }

        // Initialize
        private void Initialize(GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink link)
        {
            Link = link;
            // Registers this instance in the link's callback data, which is the lookup used by
            // ViewModelFrom and the static callbacks.
            link.CallbackData = AllocCallbackData(this, link);

            // Fields are read directly, bypassing the setters, so construction raises no
            // notifications and writes nothing back.
            title_ = link.Title;
            text_ = link.Text;
        }

        // Dispose
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // Commands and references are released only when disposing is true;
                    // FreeCallbackData below runs either way.
                    if (okCommand_ != null) { okCommand_.Dispose(); okCommand_ = null; }
                    if (cancelCommand_ != null) { cancelCommand_.Dispose(); cancelCommand_ = null; }
                    selfPointer_ = null;
                    Link = null;
                }
                FreeCallbackData(); // private data
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        // ViewModelFrom
        public static PrivacyPolicyWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink link)
        {
            // A null link gives null, and so does an object in the callback data of another type.
            if (link == null)
                return null;

            return ObjectViewModel.ViewModelFrom(link.CallbackData) as PrivacyPolicyWindowViewModel;
        }

        public static ObservableCollection<PrivacyPolicyWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink> links)
        {
            // Null or empty input gives an empty collection. Links without a view model are
            // skipped, and the others keep their order.
            if (links == null || links.Count == 0)
                return new ObservableCollection<PrivacyPolicyWindowViewModel>();

            ObservableCollection<PrivacyPolicyWindowViewModel> viewModels = new ObservableCollection<PrivacyPolicyWindowViewModel>();
            foreach (GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink link in links)
            {
                PrivacyPolicyWindowViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) viewModels.Add(viewModel);
            }

            return viewModels;
        }

        public static ObservableCollection<GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink> LinksFrom(ObservableCollection<PrivacyPolicyWindowViewModel> viewModels)
        {
            // Null or empty input gives null, unlike ViewModelsFrom. Each view model's Link is
            // cast directly, so a disposed one adds a null entry.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink>();
            foreach (PrivacyPolicyWindowViewModel viewModel in viewModels)
            {
                links.Add((GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        // Delegates
        public static void InstallDelegates()
        {
            // Until this runs, none of the callbacks below is registered with the link type.
            GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink.InstallTitleChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(TitleChangedCallback));
            GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink.InstallTextChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(TextChangedCallback));
        }

        // Callbacks
        private static void ConstructedCallback(IntPtr data)
        {
            // The instance is not stored here; it stays reachable through its callback data.
            // AcceptsGarbageCollection remains false until DestructingCallback sets it true and
            // disposes it.
            PrivacyPolicyWindowViewModel viewModel = new PrivacyPolicyWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            PrivacyPolicyWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrivacyPolicyWindowViewModelBase;
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void TitleChangedCallback(IntPtr data)
        {
            // Resolves the instance from data, drops the call when none is found, and reads the
            // current title from the link before passing it to TitleChanged.
            PrivacyPolicyWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrivacyPolicyWindowViewModelBase;
            if (viewModel != null)
                viewModel.TitleChanged(((GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink)viewModel.Link).Title);
        }

        private static void TextChangedCallback(IntPtr data)
        {
            PrivacyPolicyWindowViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as PrivacyPolicyWindowViewModelBase;
            if (viewModel != null)
                viewModel.TextChanged(((GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink)viewModel.Link).Text);
        }
    }
}
