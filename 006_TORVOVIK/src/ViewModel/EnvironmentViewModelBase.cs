/*
 * Wraps a native environment presentation model pointer in a GALNENIA link and keeps local copies
 * of its current language type, language ID and unit type. The Constructed callback creates an
 * EnvironmentViewModel for a new presentation model, and the Destructing callback disposes it.
 * Three change callbacks refresh the copies through virtual ...Changed methods, which
 * EnvironmentViewModel overrides. ViewModelFrom and the collection helpers map between links and
 * view models through each link's callback data.
 */
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public abstract class EnvironmentViewModelBase : ObjectViewModel
    {
        #region Properties
        /// <summary>
        /// Read-only and private; the value changes only through CurrentLanguageTypeChanged, which
        /// raises the notification under this name.
        /// </summary>
        private int CurrentLanguageType
        {
            get
            {
                return currentLanguageType_;
            }
        }

        #endregion // Properties

        /// <summary>
        /// Virtual so a subclass can derive more state. An override has to call this base method,
        /// as EnvironmentViewModel does first, or the field and notification are not updated.
        /// </summary>
        public virtual void CurrentLanguageTypeChanged(int currentLanguageType)
        {
            currentLanguageType_ = currentLanguageType;
            RaisePropertyChanged("CurrentLanguageType");
        }

        #region Properties
        private string CurrentLanguageID
        {
            get
            {
                return currentLanguageID_;
            }
        }

        #endregion // Properties

        public virtual void CurrentLanguageIDChanged(string currentLanguageID)
        {
            currentLanguageID_ = currentLanguageID;
            RaisePropertyChanged("CurrentLanguageID");
        }

        #region Properties
        private int CurrentUnitType
        {
            get
            {
                return currentUnitType_;
            }
        }

        #endregion // Properties

        public virtual void CurrentUnitTypeChanged(int currentUnitType)
        {
            currentUnitType_ = currentUnitType;
            RaisePropertyChanged("CurrentUnitType");
        }

        /// <summary>
        /// The link is built around the given pointer, and Initialize binds it to this instance.
        /// </summary>
        public EnvironmentViewModelBase(System.IntPtr presentationModel)
        {
            var link = new GALNENIA.ViewModel.EnvironmentPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// This instance is registered as the link's callback data before any value is read, so
        /// ViewModelFrom(link) resolves back to it. The values are copied straight into the fields,
        /// which runs no subclass override, so EnvironmentViewModel's statics keep their defaults
        /// until the first change callback.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.EnvironmentPresentationModelLink link)
        {
            Link = link;

            link.CallbackData = AllocCallbackData(this, link);

            currentLanguageType_ = link.CurrentLanguageType;
            currentLanguageID_ = link.CurrentLanguageID;
            currentUnitType_ = link.CurrentUnitType;
        }

        #region Dispose
        /// <summary>
        /// References are cleared only when disposing is true, but the callback data is freed on
        /// both paths, once, guarded by isDisposed_.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    selfPointer_ = null;
                    Link = null;
                }

                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        private bool isDisposed_;
        #endregion // Dispose

        /// <summary>
        /// A null link gives null. Otherwise the link's callback data must resolve to an
        /// EnvironmentViewModel for the cast to succeed.
        /// </summary>
        public static EnvironmentViewModel ViewModelFrom(GALNENIA.ViewModel.EnvironmentPresentationModelLink link)
        {
            if (link == null)
                return null;
            return (EnvironmentViewModel)ViewModelFrom(link.CallbackData);
        }

        public static ObservableCollection<EnvironmentViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.EnvironmentPresentationModelLink> links)
        {
            // Null or empty input gives an empty collection here, whereas LinksFrom below returns
            // null for the same case; unresolved links are skipped.
            if (links == null || links.Count == 0)
                return new ObservableCollection<EnvironmentViewModel>();
            var models = new ObservableCollection<EnvironmentViewModel>();
            foreach (var link in links)
            {
                var model = ViewModelFrom(link);
                if (model != null)
                    models.Add(model);
            }
            return models;
        }

        public static ObservableCollection<GALNENIA.ViewModel.EnvironmentPresentationModelLink> LinksFrom(ObservableCollection<EnvironmentViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
                return null;
            var links = new ObservableCollection<GALNENIA.ViewModel.EnvironmentPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                links.Add((GALNENIA.ViewModel.EnvironmentPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        #region Static Methods

        /// <summary>
        /// Five static registrations: two for the presentation model's lifecycle and one per
        /// mirrored value.
        /// </summary>
        static public void InstallDelegates()
        {
            GALNENIA.ViewModel.EnvironmentPresentationModelLink.InstallConstructedDelegate(
                ConstructedCallback);
            GALNENIA.ViewModel.EnvironmentPresentationModelLink.InstallDestructingDelegate(
                DestructingCallback);
            GALNENIA.ViewModel.EnvironmentPresentationModelLink.InstallCurrentLanguageTypeChangedDelegate(
                CurrentLanguageTypeChangedCallback);
            GALNENIA.ViewModel.EnvironmentPresentationModelLink.InstallCurrentLanguageIDChangedDelegate(
                CurrentLanguageIDChangedCallback);
            GALNENIA.ViewModel.EnvironmentPresentationModelLink.InstallCurrentUnitTypeChangedDelegate(
                CurrentUnitTypeChangedCallback);
        }

        #region Callback Delegates
        /// <summary>
        /// The pointer is handed to the constructor as the presentation model itself, whereas the
        /// other callbacks resolve an existing view model from it. The new object is not kept in
        /// any field here; later callbacks find it through ViewModelFrom, and
        /// AcceptsGarbageCollection stays false until DestructingCallback.
        /// </summary>
        static private void ConstructedCallback(System.IntPtr data)
        {
            var viewModel = new EnvironmentViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Sets AcceptsGarbageCollection back to true before disposing, reversing
        /// ConstructedCallback; a pointer that resolves to null is ignored.
        /// </summary>
        static private void DestructingCallback(System.IntPtr data)
        {
            var viewModel = (EnvironmentViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        static private void CurrentLanguageTypeChangedCallback(System.IntPtr data)
        {
            // Each change callback reads the new value from the view model's link and calls the
            // virtual method, so EnvironmentViewModel's overrides also run for link-side changes.
            var viewModel = (EnvironmentViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.CurrentLanguageTypeChanged(((GALNENIA.ViewModel.EnvironmentPresentationModelLink)viewModel.Link).CurrentLanguageType);
        }

        static private void CurrentLanguageIDChangedCallback(System.IntPtr data)
        {
            var viewModel = (EnvironmentViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.CurrentLanguageIDChanged(((GALNENIA.ViewModel.EnvironmentPresentationModelLink)viewModel.Link).CurrentLanguageID);
        }

        static private void CurrentUnitTypeChangedCallback(System.IntPtr data)
        {
            var viewModel = (EnvironmentViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.CurrentUnitTypeChanged(((GALNENIA.ViewModel.EnvironmentPresentationModelLink)viewModel.Link).CurrentUnitType);
        }
        #endregion // Callback Delegates

        #endregion // Static Methods

        #region Member Variables
        /// <summary>
        /// Read by the private properties; set at construction and then only by the change methods.
        /// </summary>
        private int currentLanguageType_;
        private string currentLanguageID_;
        private int currentUnitType_;
        #endregion // Member Variables
    }
}
