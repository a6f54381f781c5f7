namespace TORVOVIK.ViewModel.Windows
{
    using System;
    using System.Windows;
    using System.Collections.ObjectModel;
    using TORVOVIK.View.Interactions.Commands;
    using TORVOVIK.ViewModel;

    /// <summary>
    /// Implements a base ViewModel object for IndexLayoutSettingsWindowViewModel
    /// </summary>
    public abstract class IndexLayoutSettingsWindowViewModelBase : WindowViewModel
    {
        // support variables holding member data
        private bool                           isDisposed_;
        private String                         rowsTitle_;
        private String                         columnsTitle_;
        private UInt32                         rows_;
        private UInt32                         columns_;
        private RelayCommand                   okCommand_;
        private RelayCommand                   cancelCommand_;

        /// <summary>
        /// Returns the RowsTitle property value.
        /// </summary>
        public String RowsTitle
        {
            get { return this.rowsTitle_; }
        }

        /// <summary>
        /// Sets the RowsTitle property value.
        /// </summary>
        public void RowsTitleChanged(String rowsTitle)
        {
            this.rowsTitle_ = rowsTitle;
            RaisePropertyChanged("RowsTitle");
        }

        /// <summary>
        /// Returns the ColumnsTitle property value.
        /// </summary>
        public String ColumnsTitle
        {
            get { return this.columnsTitle_; }
        }

        /// <summary>
        /// Sets the ColumnsTitle property value.
        /// </summary>
        public void ColumnsTitleChanged(String columnsTitle)
        {
            this.columnsTitle_ = columnsTitle;
            RaisePropertyChanged("ColumnsTitle");
        }

        /// <summary>
        /// Returns or sets the value of the Rows.
        /// </summary>
        public UInt32 Rows
        {
            get
            {
                return (this.rows_);
            }
            set
            {
                if (!Object.Equals(this.rows_, value))
                {
                    this.RowsChanged(value);

                    GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) Link;
                    if (null != link)
                    {
                        link.Rows = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value of the Rows.
        /// </summary>
        public virtual void RowsChanged(UInt32 rows)
        {
            this.rows_ = rows;
            RaisePropertyChanged("Rows");
        }

        /// <summary>
        /// Returns or sets the value of the Columns.
        /// </summary>
        public UInt32 Columns
        {
            get
            {
                return (this.columns_);
            }
            set
            {
                if (!Object.Equals(this.columns_, value))
                {
                    this.ColumnsChanged(value);

                    GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) Link;
                    if (null != link)
                    {
                        link.Columns = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value of the Columns.
        /// </summary>
        public virtual void ColumnsChanged(UInt32 columns)
        {
            this.columns_ = columns;
            RaisePropertyChanged("Columns");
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
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink link =
                (GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) Link;

            if (null != link)
            {
                link.Ok();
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
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink link =
                (GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) Link;

            if (null != link)
            {
                link.Cancel();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public IndexLayoutSettingsWindowViewModelBase(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink link =
                new GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink(presentationModel);

            Initialize(link);
        }

        /// <summary>
        /// Initializes the default values from link object to ViewModel.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink link)
        {
            this.Link = link;

            link.CallbackData = AllocCallbackData(this, link);

            this.rowsTitle_ = link.RowsTitle;
            this.columnsTitle_ = link.ColumnsTitle;
            this.rows_ = link.Rows;
            this.columns_ = link.Columns;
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
                    if (null != this.okCommand_)
                    {
                        this.okCommand_.Dispose();
                        this.okCommand_ = null;
                    }
                    if (null != this.cancelCommand_)
                    {
                        this.cancelCommand_.Dispose();
                        this.cancelCommand_ = null;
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
        /// Returns IndexLayoutSettingsWindowViewModel instance associated to a link object.
        /// </summary>
        public static IndexLayoutSettingsWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink link)
        {
            if (null == link)
            {
                return (null);
            }

            return ((IndexLayoutSettingsWindowViewModel) ObjectViewModel.ViewModelFrom(link.CallbackData));
        }

        /// <summary>
        /// Returns an observable collection of IndexLayoutSettingsWindowViewModel instances associated to a collection of link objects.
        /// </summary>
        public static ObservableCollection<IndexLayoutSettingsWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink> links)
        {
            if ((null == links) || (0 == links.Count))
            {
                return (new ObservableCollection<IndexLayoutSettingsWindowViewModel>());
            }
            ObservableCollection<IndexLayoutSettingsWindowViewModel> viewModels = new ObservableCollection<IndexLayoutSettingsWindowViewModel>();
            foreach (GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink link in links)
            {
                IndexLayoutSettingsWindowViewModel viewModel = ViewModelFrom(link);
                if (null != viewModel)
                {
                    viewModels.Add(viewModel);
                }
            }
            return (viewModels);
        }

        /// <summary>
        /// Returns an observable collection of link objects associated to a collection of IndexLayoutSettingsWindowViewModel instances.
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink> LinksFrom(ObservableCollection<IndexLayoutSettingsWindowViewModel> viewModels)
        {
            if ((null == viewModels) || (0 == viewModels.Count))
            {
                return (null);
            }
            ObservableCollection<GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink>();
            foreach (IndexLayoutSettingsWindowViewModel viewModel in viewModels)
            {
                links.Add((GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) viewModel.Link);
            }
            return (links);
        }

        /// <summary>
        /// Installs callback delegates.
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink.InstallRowsTitleChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(RowsTitleChangedCallback));
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink.InstallColumnsTitleChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ColumnsTitleChangedCallback));
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink.InstallRowsChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(RowsChangedCallback));
            GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink.InstallColumnsChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ColumnsChangedCallback));
        }

        /// <summary>
        /// Handles the Constructed callback.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            IndexLayoutSettingsWindowViewModel viewModel =
                new IndexLayoutSettingsWindowViewModel(data);

            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Handles the Destructing callback.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            IndexLayoutSettingsWindowViewModelBase viewModel =
                (IndexLayoutSettingsWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Handles the RowsTitleChanged callback.
        /// </summary>
        private static void RowsTitleChangedCallback(IntPtr data)
        {
            IndexLayoutSettingsWindowViewModelBase viewModel =
                (IndexLayoutSettingsWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.RowsTitleChanged(((GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) viewModel.Link).RowsTitle);
            }
        }

        /// <summary>
        /// Handles the ColumnsTitleChanged callback.
        /// </summary>
        private static void ColumnsTitleChangedCallback(IntPtr data)
        {
            IndexLayoutSettingsWindowViewModelBase viewModel =
                (IndexLayoutSettingsWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.ColumnsTitleChanged(((GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) viewModel.Link).ColumnsTitle);
            }
        }

        /// <summary>
        /// Handles the RowsChanged callback.
        /// </summary>
        private static void RowsChangedCallback(IntPtr data)
        {
            IndexLayoutSettingsWindowViewModelBase viewModel =
                (IndexLayoutSettingsWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.RowsChanged(((GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) viewModel.Link).Rows);
            }
        }

        /// <summary>
        /// Handles the ColumnsChanged callback.
        /// </summary>
        private static void ColumnsChangedCallback(IntPtr data)
        {
            IndexLayoutSettingsWindowViewModelBase viewModel =
                (IndexLayoutSettingsWindowViewModelBase) ObjectViewModel.ViewModelFrom(data);

            if (null != viewModel)
            {
                viewModel.ColumnsChanged(((GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink) viewModel.Link).Columns);
            }
        }
    }
}
