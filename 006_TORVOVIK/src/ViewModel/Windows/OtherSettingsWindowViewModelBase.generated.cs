/*
 * Mirrors a settings-window presentation model, reached through a link built from a pointer, as a
 * bindable view model with three child view models. Construction wraps the pointer in a link,
 * attaches callback data to it and seeds the children from the link's children. Data flows both
 * ways. The property setters push a new child's link to the link. The static callbacks registered
 * by InstallDelegates read the link's new child and store it through the public Changed methods,
 * raising PropertyChanged without writing back. OK and Cancel commands forward to the link, and
 * Dispose releases the commands, the callback data and the link reference.
 */
using System;
using System.Collections.ObjectModel;
using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel.Windows
{
    public abstract class OtherSettingsWindowViewModelBase : WindowViewModel
    {
        /// <summary>
        /// Private to this level, so it is independent of the subclass's flag of the same name;
        /// each level guards its own cleanup.
        /// </summary>
        private bool isDisposed_;
        /// <summary>
        /// Child view models are cached here, replaced only through Initialize or the Changed
        /// methods, and cleared when disposing.
        /// </summary>
        private ConfigurationInfoViewModel configurationInfo_;
        private OtherSettingsInfoViewModel otherSettingsInfo_;
        private LayoutSettingsInfoViewModel layoutSettingsInfo_;
        /// <summary>
        /// Both commands are created lazily by their getters and disposed along with this view
        /// model.
        /// </summary>
        private RelayCommand oKCommand_;
        private RelayCommand cancelCommand_;

        public ConfigurationInfoViewModel ConfigurationInfo
        {
            get
            {
                return configurationInfo_;
            }

            set
            {
                // Object.Equals makes reassigning the current child, or null over null, a no-op:
                // no notification and no write to the link.
                if (!Object.Equals(configurationInfo_, value))
                {
                    // The field and notification change before the link is touched, so bindings
                    // still update when Link is already null, as after disposal.
                    ConfigurationInfoChanged(value);
                    GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)Link;
                    // Link is null after Dispose, in which case only the local field changes.
                    if (link != null)
                    {
                        // The child's own link is passed, not the child; a null child clears the
                        // link's child through the null-conditional.
                        link.ConfigurationInfo = (GALNENIA.ViewModel.ConfigurationInfoPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>
        /// Public so the static callback can apply a change coming from the link without going
        /// through the setter, which would push the same value back.
        /// </summary>
        public void ConfigurationInfoChanged(ConfigurationInfoViewModel configurationInfo)
        {
            configurationInfo_ = configurationInfo;
            RaisePropertyChanged("ConfigurationInfo");
        }

        public OtherSettingsInfoViewModel OtherSettingsInfo
        {
            get
            {
                return otherSettingsInfo_;
            }

            set
            {
                if (!Object.Equals(otherSettingsInfo_, value))
                {
                    OtherSettingsInfoChanged(value);
                    GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        // Same flow as ConfigurationInfo: the child's link is cast to the matching
                        // presentation model link type before being assigned.
                        link.OtherSettingsInfo = (GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        public void OtherSettingsInfoChanged(OtherSettingsInfoViewModel otherSettingsInfo)
        {
            otherSettingsInfo_ = otherSettingsInfo;
            RaisePropertyChanged("OtherSettingsInfo");
        }

        public LayoutSettingsInfoViewModel LayoutSettingsInfo
        {
            get
            {
                return layoutSettingsInfo_;
            }

            set
            {
                if (!Object.Equals(layoutSettingsInfo_, value))
                {
                    LayoutSettingsInfoChanged(value);
                    GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        // A null LayoutSettingsInfo sets the link's child to null as well.
                        link.LayoutSettingsInfo = (GALNENIA.ViewModel.LayoutSettingsInfoPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        public void LayoutSettingsInfoChanged(LayoutSettingsInfoViewModel layoutSettingsInfo)
        {
            layoutSettingsInfo_ = layoutSettingsInfo;
            RaisePropertyChanged("LayoutSettingsInfo");
        }

        public RelayCommand OKCommand
        {
            get
            {
                // Created on first access and reused afterwards, so every binding shares one
                // command; the command parameter reaches OKExecute but is not used there.
                return oKCommand_ ?? (oKCommand_ = new RelayCommand(o => this.OKExecute(o)));
            }
        }

        /// <summary>
        /// Forwards to the link's OK; does nothing once Link has been cleared by Dispose.
        /// </summary>
        protected void OKExecute(object param)
        {
            GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)Link;
            if (link != null)
            {
                link.OK();
            }
        }

        public RelayCommand CancelCommand
        {
            get
            {
                return cancelCommand_ ?? (cancelCommand_ = new RelayCommand(o => this.CancelExecute(o)));
            }
        }

        /// <summary>
        /// Mirrors OKExecute but calls the link's Cancel; the parameter is ignored.
        /// </summary>
        protected void CancelExecute(object param)
        {
            GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)Link;
            if (link != null)
            {
                link.Cancel();
            }
        }

        public OtherSettingsWindowViewModelBase(IntPtr presentationModel)
        {
            // Each construction wraps the given pointer in a new link object.
            GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink link =
                new GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink(presentationModel);
            Initialize(link);
        }

        private void Initialize(GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink link)
        {
            // Link is set and callback data attached before the children are read, so that from
            // here on the callbacks can resolve this link back to this view model.
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            // Fields are assigned directly rather than through the setters, so construction raises
            // no PropertyChanged and writes nothing back to the link.
            configurationInfo_ = ConfigurationInfoViewModelBase.ViewModelFrom(link.ConfigurationInfo);
            otherSettingsInfo_ = OtherSettingsInfoViewModelBase.ViewModelFrom(link.OtherSettingsInfo);
            layoutSettingsInfo_ = LayoutSettingsInfoViewModelBase.ViewModelFrom(link.LayoutSettingsInfo);
        }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Managed references are released only when disposing is true; FreeCallbackData
                // below runs either way.
                if (disposing)
                {
                    configurationInfo_ = null;
                    otherSettingsInfo_ = null;
                    layoutSettingsInfo_ = null;
                    // Each command is disposed and nulled.
                    if (oKCommand_ != null)
                    {
                        oKCommand_.Dispose();
                        oKCommand_ = null;
                    }
                    if (cancelCommand_ != null)
                    {
                        cancelCommand_.Dispose();
                        cancelCommand_ = null;
                    }

                    selfPointer_ = null;
                    // With Link cleared, later setter calls change only local fields and the OK
                    // and Cancel commands do nothing.
                    Link = null;
                }

                // Runs on both the disposing and non-disposing paths, but only once because of
                // isDisposed_.
                FreeCallbackData();

                isDisposed_ = true;
            }
            // Reached on every Dispose call, including repeated ones that skip the block above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns null for a null link; otherwise looks up the view model registered under the
        /// link's CallbackData and casts it to the concrete subclass.
        /// </summary>
        public static OtherSettingsWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            return (OtherSettingsWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        public static ObservableCollection<OtherSettingsWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink> links)
        {
            // Null and empty input both give a new empty collection, never null.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<OtherSettingsWindowViewModel>();
            }

            ObservableCollection<OtherSettingsWindowViewModel> viewModels = new ObservableCollection<OtherSettingsWindowViewModel>();
            foreach (var link in links)
            {
                OtherSettingsWindowViewModel viewModel = ViewModelFrom(link);
                // Links without a registered view model are dropped: three links with one
                // unresolved give a collection of two.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }

            return viewModels;
        }

        public static ObservableCollection<GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink> LinksFrom(ObservableCollection<OtherSettingsWindowViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null here rather than an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }

            ObservableCollection<GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                // Order follows the input; each entry is the view model's current Link.
                links.Add((GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        /// <summary>
        /// Registers the static callbacks below with the link type: two for lifetime events and one
        /// for each of the three children.
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink.InstallConfigurationInfoChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConfigurationInfoChangedCallback));
            GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink.InstallOtherSettingsInfoChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(OtherSettingsInfoChangedCallback));
            GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink.InstallLayoutSettingsInfoChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(LayoutSettingsInfoChangedCallback));
        }

        private static void ConstructedCallback(IntPtr data)
        {
            // Here the pointer is the presentation model handed to the constructor, whereas the
            // other callbacks use their pointer to look up an existing view model.
            OtherSettingsWindowViewModel viewModel = new OtherSettingsWindowViewModel(data);
            // The instance is not kept in any field here; later callbacks find it through
            // ObjectViewModel.ViewModelFrom.
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            OtherSettingsWindowViewModelBase viewModel = (OtherSettingsWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // A pointer with no registered view model is ignored.
            if (viewModel != null)
            {
                // Reverses the flag set in ConstructedCallback, then runs the full Dispose chain.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void ConfigurationInfoChangedCallback(IntPtr data)
        {
            OtherSettingsWindowViewModelBase viewModel = (OtherSettingsWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The new child is read from the link and applied through
                // ConfigurationInfoChanged, so it is stored and announced without being written
                // back to the link.
                viewModel.ConfigurationInfoChanged(ConfigurationInfoViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)viewModel.Link).ConfigurationInfo));
            }
        }

        private static void OtherSettingsInfoChangedCallback(IntPtr data)
        {
            OtherSettingsWindowViewModelBase viewModel = (OtherSettingsWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Same pull-and-notify step for OtherSettingsInfo.
                viewModel.OtherSettingsInfoChanged(OtherSettingsInfoViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)viewModel.Link).OtherSettingsInfo));
            }
        }

        private static void LayoutSettingsInfoChangedCallback(IntPtr data)
        {
            OtherSettingsWindowViewModelBase viewModel = (OtherSettingsWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Same pull-and-notify step for LayoutSettingsInfo.
                viewModel.LayoutSettingsInfoChanged(LayoutSettingsInfoViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)viewModel.Link).LayoutSettingsInfo));
            }
        }
    }
}
