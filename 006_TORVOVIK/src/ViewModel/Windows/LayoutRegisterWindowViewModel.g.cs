namespace TORVOVIK.ViewModel.Windows
{
    using System;
    using System.Windows;
    using System.Collections.ObjectModel;
    using TORVOVIK.View.Interactions.Commands;
    using TORVOVIK.ViewModel;

    /// <summary>
    /// Implements a base ViewModel object for LayoutRegisterWindowViewModel
    /// </summary>
    public abstract class LayoutRegisterWindowViewModelBase : WindowViewModel
    {
        // support variables holding member data
        private bool                           isDisposed_;
        private ObservableCollection<String>   editingRegisterLayoutItems_;
        private String                         registerlayoutName_;
        private Int32                          deleteLayoutIndex_;
        private Boolean                        isDeleteEnable_;
        private Boolean                        isRegisterEnabled_;
        private Byte                           maxLengthOfName_;
        private RelayCommand                   registerLayoutCommand_;
        private RelayCommand                   deleteLayoutCommand_;
        private RelayCommand                   cancelCommand_;
        private RelayCommand                   okCommand_;

        /// <summary>
        /// Returns the EditingRegisterLayoutItems property value.
        /// </summary>
        public ObservableCollection<String> EditingRegisterLayoutItems
        {
            get { return this.editingRegisterLayoutItems_; }
        }

        /// <summary>
        /// Sets the EditingRegisterLayoutItems property value.
        /// </summary>
        public void EditingRegisterLayoutItemsChanged(ObservableCollection<String> editingRegisterLayoutItems)
        {
            this.editingRegisterLayoutItems_ = editingRegisterLayoutItems;
            RaisePropertyChanged("EditingRegisterLayoutItems");
        }

        /// <summary>
        /// Returns or sets the value of the RegisterlayoutName.
        /// </summary>
        public String RegisterlayoutName
        {
            get
            {
                return (this.registerlayoutName_);
            }
            set
            {
                if (!Object.Equals(this.registerlayoutName_, value))
                {
                    this.RegisterlayoutNameChanged(value);

                    GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) Link;
                    if (null != link)
                    {
                        link.RegisterlayoutName = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value of the RegisterlayoutName.
        /// </summary>
        public void RegisterlayoutNameChanged(String registerlayoutName)
        {
            this.registerlayoutName_ = registerlayoutName;
            RaisePropertyChanged("RegisterlayoutName");
        }

        /// <summary>
        /// Returns or sets the value of the DeleteLayoutIndex.
        /// </summary>
        public Int32 DeleteLayoutIndex
        {
            get
            {
                return (this.deleteLayoutIndex_);
            }
            set
            {
                if (!Object.Equals(this.deleteLayoutIndex_, value))
                {
                    this.DeleteLayoutIndexChanged(value);

                    GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) Link;
                    if (null != link)
                    {
                        link.DeleteLayoutIndex = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value of the DeleteLayoutIndex.
        /// </summary>
        public void DeleteLayoutIndexChanged(Int32 deleteLayoutIndex)
        {
            this.deleteLayoutIndex_ = deleteLayoutIndex;
            RaisePropertyChanged("DeleteLayoutIndex");
        }

        /// <summary>
        /// Returns or sets the value of the IsDeleteEnable.
        /// </summary>
        public Boolean IsDeleteEnable
        {
            get
            {
                return (this.isDeleteEnable_);
            }
            set
            {
                if (!Object.Equals(this.isDeleteEnable_, value))
                {
                    this.IsDeleteEnableChanged(value);

                    GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) Link;
                    if (null != link)
                    {
                        link.IsDeleteEnable = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value of the IsDeleteEnable.
        /// </summary>
        public void IsDeleteEnableChanged(Boolean isDeleteEnable)
        {
            this.isDeleteEnable_ = isDeleteEnable;
            RaisePropertyChanged("IsDeleteEnable");
        }

        /// <summary>
        /// Returns or sets the value of the IsRegisterEnabled.
        /// </summary>
        public Boolean IsRegisterEnabled
        {
            get
            {
                return (this.isRegisterEnabled_);
            }
            set
            {
                if (!Object.Equals(this.isRegisterEnabled_, value))
                {
                    this.IsRegisterEnabledChanged(value);

                    GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) Link;
                    if (null != link)
                    {
                        link.IsRegisterEnabled = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value of the IsRegisterEnabled.
        /// </summary>
        public void IsRegisterEnabledChanged(Boolean isRegisterEnabled)
        {
            this.isRegisterEnabled_ = isRegisterEnabled;
            RaisePropertyChanged("IsRegisterEnabled");
        }

        /// <summary>
        /// Returns the MaxLengthOfName property value.
        /// </summary>
        public Byte MaxLengthOfName
        {
            get { return this.maxLengthOfName_; }
        }

        /// <summary>
        /// Sets the MaxLengthOfName property value.
        /// </summary>
        public void MaxLengthOfNameChanged(Byte maxLengthOfName)
        {
            this.maxLengthOfName_ = maxLengthOfName;
            RaisePropertyChanged("MaxLengthOfName");
        }

        /// <summary>
        /// Returns the RegisterLayoutCommand property support variable.
        /// </summary>
        public RelayCommand RegisterLayoutCommand
        {
            get
            {
                if (null == this.registerLayoutCommand_)
                {
                    this.registerLayoutCommand_ = new RelayCommand(this.RegisterLayoutExecute);
                }
                return (this.registerLayoutCommand_);
            }
        }

        /// <summary>
        /// Executes the RegisterLayoutCommand relay command.
        /// Override if needed.
        /// </summary>
        protected virtual void RegisterLayoutExecute(Object param)
        {
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) Link;

            if (null != link)
            {
                link.RegisterLayout((System.String) param);
            }
        }

        /// <summary>
        /// Returns the DeleteLayoutCommand property support variable.
        /// </summary>
        public RelayCommand DeleteLayoutCommand
        {
            get
            {
                if (null == this.deleteLayoutCommand_)
                {
                    this.deleteLayoutCommand_ = new RelayCommand(this.DeleteLayoutExecute);
                }
                return (this.deleteLayoutCommand_);
            }
        }

        /// <summary>
        /// Executes the DeleteLayoutCommand relay command.
        /// Override if needed.
        /// </summary>
        protected virtual void DeleteLayoutExecute(Object param)
        {
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) Link;

            if (null != link)
            {
                link.DeleteLayout((System.Int32) param);
            }
        }

        /// <summary>
        /// Returns the CancelCommand property support variable.
        /// </summary>
        public RelayCommand CancelCommand
        {
            get
            {
                if (null == this.cancelCommand_)
                {
                    this.cancelCommand_ = new RelayCommand(this.CancelExecute);
                }
                return (this.cancelCommand_);
            }
        }

        /// <summary>
        /// Executes the CancelCommand relay command.
        /// </summary>
        protected void CancelExecute(Object param)
        {
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) Link;

            if (null != link)
            {
                link.Cancel();
            }
        }

        /// <summary>
        /// Returns the OkCommand property support variable.
        /// </summary>
        public RelayCommand OkCommand
        {
            get
            {
                if (null == this.okCommand_)
                {
                    this.okCommand_ = new RelayCommand(this.OkExecute);
                }
                return (this.okCommand_);
            }
        }

        /// <summary>
        /// Executes the OkCommand relay command.
        /// </summary>
        protected void OkExecute(Object param)
        {
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) Link;

            if (null != link)
            {
                link.Ok();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LayoutRegisterWindowViewModelBase(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link =
                new GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink(presentationModel);

            Initialize(link);
        }

        /// <summary>
        /// Initializes the default values from link object to ViewModel.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link)
        {
            this.Link = link;

            link.CallbackData = AllocCallbackData(this, link);

            this.editingRegisterLayoutItems_ = link.EditingRegisterLayoutItems;
            this.registerlayoutName_ = link.RegisterlayoutName;
            this.deleteLayoutIndex_ = link.DeleteLayoutIndex;
            this.isDeleteEnable_ = link.IsDeleteEnable;
            this.isRegisterEnabled_ = link.IsRegisterEnabled;
            this.maxLengthOfName_ = link.MaxLengthOfName;
        }

        /// <summary>
        /// Releases the resources held by this ViewModel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    if (null != this.registerLayoutCommand_)
                    {
                        this.registerLayoutCommand_.Dispose();
                        this.registerLayoutCommand_ = null;
                    }
                    if (null != this.deleteLayoutCommand_)
                    {
                        this.deleteLayoutCommand_.Dispose();
                        this.deleteLayoutCommand_ = null;
                    }
                    if (null != this.cancelCommand_)
                    {
                        this.cancelCommand_.Dispose();
                        this.cancelCommand_ = null;
                    }
                    if (null != this.okCommand_)
                    {
                        this.okCommand_.Dispose();
                        this.okCommand_ = null;
                    }
                    this.selfPointer_ = null;
                    this.Link = null;
                }
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns LayoutRegisterWindowViewModel instance associated to a link object.
        /// </summary>
        public static LayoutRegisterWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link)
        {
            if (null == link)
            {
                return (null);
            }

            return ((LayoutRegisterWindowViewModel) ObjectViewModel.ViewModelFrom(link.CallbackData));
        }

        /// <summary>
        /// Returns an observable collection of LayoutRegisterWindowViewModel instances associated to a collection of link objects.
        /// </summary>
        public static ObservableCollection<LayoutRegisterWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink> links)
        {
            if ((null == links) || (0 == links.Count))
            {
                return (new ObservableCollection<LayoutRegisterWindowViewModel>());
            }
            ObservableCollection<LayoutRegisterWindowViewModel> viewModels = new ObservableCollection<LayoutRegisterWindowViewModel>();
            foreach (GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink link in links)
            {
                LayoutRegisterWindowViewModel viewModel = ViewModelFrom(link);
                if (null != viewModel)
                {
                    viewModels.Add(viewModel);
                }
            }
            return (viewModels);
        }

        /// <summary>
        /// Returns an observable collection of link objects associated to a collection of LayoutRegisterWindowViewModel instances.
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink> LinksFrom(ObservableCollection<LayoutRegisterWindowViewModel> viewModels)
        {
            if ((null == viewModels) || (0 == viewModels.Count))
            {
                return (null);
            }
            ObservableCollection<GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink>();
            foreach (LayoutRegisterWindowViewModel viewModel in viewModels)
            {
                links.Add((GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) viewModel.Link);
            }
            return (links);
        }

        /// <summary>
        /// Installs callback delegates.
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink.InstallEditingRegisterLayoutItemsChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(EditingRegisterLayoutItemsChangedCallback));
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink.InstallRegisterlayoutNameChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(RegisterlayoutNameChangedCallback));
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink.InstallDeleteLayoutIndexChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DeleteLayoutIndexChangedCallback));
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink.InstallIsDeleteEnableChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsDeleteEnableChangedCallback));
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink.InstallIsRegisterEnabledChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsRegisterEnabledChangedCallback));
            GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink.InstallMaxLengthOfNameChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MaxLengthOfNameChangedCallback));
        }

        /// <summary>
        /// Handles the Constructed callback.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            LayoutRegisterWindowViewModel viewModel =
                new LayoutRegisterWindowViewModel(data);

            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Handles the Destructing callback.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            LayoutRegisterWindowViewModelBase viewModel =
                (LayoutRegisterWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Handles the EditingRegisterLayoutItemsChanged callback.
        /// </summary>
        private static void EditingRegisterLayoutItemsChangedCallback(IntPtr data)
        {
            LayoutRegisterWindowViewModelBase viewModel =
                (LayoutRegisterWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.EditingRegisterLayoutItemsChanged(((GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) viewModel.Link).EditingRegisterLayoutItems);
            }
        }

        /// <summary>
        /// Handles the RegisterlayoutNameChanged callback.
        /// </summary>
        private static void RegisterlayoutNameChangedCallback(IntPtr data)
        {
            LayoutRegisterWindowViewModelBase viewModel =
                (LayoutRegisterWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.RegisterlayoutNameChanged(((GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) viewModel.Link).RegisterlayoutName);
            }
        }

        /// <summary>
        /// Handles the DeleteLayoutIndexChanged callback.
        /// </summary>
        private static void DeleteLayoutIndexChangedCallback(IntPtr data)
        {
            LayoutRegisterWindowViewModelBase viewModel =
                (LayoutRegisterWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.DeleteLayoutIndexChanged(((GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) viewModel.Link).DeleteLayoutIndex);
            }
        }

        /// <summary>
        /// Handles the IsDeleteEnableChanged callback.
        /// </summary>
        private static void IsDeleteEnableChangedCallback(IntPtr data)
        {
            LayoutRegisterWindowViewModelBase viewModel =
                (LayoutRegisterWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.IsDeleteEnableChanged(((GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) viewModel.Link).IsDeleteEnable);
            }
        }

        /// <summary>
        /// Handles the IsRegisterEnabledChanged callback.
        /// </summary>
        private static void IsRegisterEnabledChangedCallback(IntPtr data)
        {
            LayoutRegisterWindowViewModelBase viewModel =
                (LayoutRegisterWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.IsRegisterEnabledChanged(((GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) viewModel.Link).IsRegisterEnabled);
            }
        }

        /// <summary>
        /// Handles the MaxLengthOfNameChanged callback.
        /// </summary>
        private static void MaxLengthOfNameChangedCallback(IntPtr data)
        {
            LayoutRegisterWindowViewModelBase viewModel =
                (LayoutRegisterWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.MaxLengthOfNameChanged(((GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink) viewModel.Link).MaxLengthOfName);
            }
        }
    }
}
