/*
 * Keeps a view-model copy of an application presentation model in step with it through an
 * ApplicationPresentationModelLink. The constructor registers the static change callbacks of this
 * and many other view model types. Initialize then creates the link, allocates callback data for
 * this instance, copies five values from the link into fields and initializes the link last.
 * Setters update the field, raise PropertyChanged and write the value to the link; the static
 * callbacks go the other way, resolving the view model from their IntPtr and calling the matching
 * Changed method, which touches only the field.
 */
using System.Collections.ObjectModel;
using System.Windows;

using Color = System.Drawing.Color;

using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;

using TORVOVIK.ViewModel;
using TORVOVIK.ViewModel.Areas;
using TORVOVIK.ViewModel.UserControls;
using TORVOVIK.ViewModel.Windows;

using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// Abstract: ViewModelFrom casts the resolved instance to ApplicationViewModel, while the
    /// callbacks cast it back to this base type.
    /// </summary>
    public abstract class ApplicationViewModelBase : ObjectViewModel
    {
        private bool isDisposed_;
        private EnvironmentViewModel environment_;
        private MainWindowViewModel mainWindow_;
        /// <summary>
        /// Holds -1 until Initialize copies the link's ShowWindowType, so a read before that gives
        /// -1 rather than a window type from the link.
        /// </summary>
        private int showWindowType_ = -1;
        private ConfirmWindowHandlerViewModel confirmWindowHandler_;
        private bool taskState_;
        /// <summary>
        /// Created on the first read of OpenMainWindowCommand and disposed in Dispose.
        /// </summary>
        private RelayCommand openMainWindowCommand_;

        /// <summary>
        /// Registers callbacks for the whole list of view model types, not only this one, and each
        /// construction repeats all of these registrations. No link exists yet, so no values are
        /// read here.
        /// </summary>
        public ApplicationViewModelBase()
        {
            AddFavoriteSettingWindowViewModelBase.InstallDelegates();
            AffineTransformViewModelBase.InstallDelegates();
            // This class's own InstallDelegates, which hooks the five
            // ApplicationPresentationModelLink change notifications.
            InstallDelegates();
            BasicSettingsPanelUserControlViewModelBase.InstallDelegates();
            CRPSettingDataViewModel.InstallDelegates();
            CRPSettingWindowViewModelBase.InstallDelegates();
            CenterAlignmentViewModel.InstallDelegates();
            ClearCoatInfoViewModel.InstallDelegates();
            ClipAreaInfoViewModelBase.InstallDelegates();
            ColorManagementSettingsAreaViewModelBase.InstallDelegates();
            ColorModeViewModel.InstallDelegates();
            ColorSettingsPanelUserControlViewModel.InstallDelegates();
            ConfigurationInfoViewModelBase.InstallDelegates();
            ConfirmWindowViewModelBase.InstallDelegates();
            ConfirmWindowHandlerViewModelBase.InstallDelegates();
            CorrectionImageDataViewModel.InstallDelegates();
            CorrectionSettingWindowViewModelBase.InstallDelegates();
            CustomPrintQualityWindowViewModelBase.InstallDelegates();
            DateTimeViewModel.InstallDelegates();
            DisplayPrintQualityInfoViewModel.InstallDelegates();
            DragEventDataViewModelBase.InstallDelegates();
            DrawFilterInfoViewModelBase.InstallDelegates();
            EnvironmentViewModelBase.InstallDelegates();
            ExcludeAreaInfoViewModelBase.InstallDelegates();
            FavoriteInfoViewModel.InstallDelegates();
            FavoriteRegisterWindowViewModelBase.InstallDelegates();
            GWFrameSettingsAreaViewModelBase.InstallDelegates();
            GWFrameSideEffectInfoViewModel.InstallDelegates();
            GWFrameSizeEditWindowViewModelBase.InstallDelegates();
            GWFrameSizeInfoViewModel.InstallDelegates();
            GWFrameSizeSettingWindowViewModelBase.InstallDelegates();
            GWFrameThicknessInfoViewModel.InstallDelegates();
            GWImageEditWindowViewModelBase.InstallDelegates();
            GWImageSplitInfoViewModel.InstallDelegates();
            HrpPreviewWindowViewModelBase.InstallDelegates();
            IconDrawViewModelBase.InstallDelegates();
            ImageDrawViewModelBase.InstallDelegates();
            ImageIDViewModel.InstallDelegates();
            IndexLayoutSettingsWindowViewModelBase.InstallDelegates();
            InputBinViewModel.InstallDelegates();
            ItemContentViewModel.InstallDelegates();
            LayoutRegisterWindowViewModelBase.InstallDelegates();
            LayoutSettingsAreaViewModelBase.InstallDelegates();
            LayoutSettingsAreaVisibilityViewModel.InstallDelegates();
            LayoutSettingsInfoViewModelBase.InstallDelegates();
            LayoutTypeInfoViewModelBase.InstallDelegates();
            Length100mmViewModel.InstallDelegates();
            LineDrawViewModelBase.InstallDelegates();
            LineDrawDoubleViewModelBase.InstallDelegates();
            LrpPreviewWindowViewModelBase.InstallDelegates();
            MainWindowViewModelBase.InstallDelegates();
            MarginViewModel.InstallDelegates();
            Margin100mmViewModel.InstallDelegates();
            MarginAlignmentViewModel.InstallDelegates();
            MarginLength100mmViewModel.InstallDelegates();
            MediaTypeDataViewModel.InstallDelegates();
            MenuControllerViewModelBase.InstallDelegates();
            MenuItemViewModelBase.InstallDelegates();
            MonochroToneDataViewModel.InstallDelegates();
            MonochromeContrastyDataViewModel.InstallDelegates();
            OtherSettingsInfoViewModelBase.InstallDelegates();
            OtherSettingsWindowViewModelBase.InstallDelegates();
            PaperSizeDataViewModelBase.InstallDelegates();
            PaperSizeEditWindowViewModelBase.InstallDelegates();
            PaperSizeSettingWindowViewModelBase.InstallDelegates();
            PatternImageDrawViewModelBase.InstallDelegates();
            PatternPrintColorBalanceTypeViewModel.InstallDelegates();
            PatternPrintParameterSizeViewModel.InstallDelegates();
            PatternPrintPatternSizeViewModel.InstallDelegates();
            PatternPrintSettingsPanelViewModelBase.InstallDelegates();
            PatternPrintWindowViewModelBase.InstallDelegates();
            PatternTextDrawViewModelBase.InstallDelegates();
            PointViewModel.InstallDelegates();
            PointDoubleViewModel.InstallDelegates();
            PositionTypeViewModel.InstallDelegates();
            PreviewAreaViewModelBase.InstallDelegates();
            PreviewFloatingMenuViewModelBase.InstallDelegates();
            PreviewImageDrawViewModelBase.InstallDelegates();
            PreviewInformationAreaViewModel.InstallDelegates();
            PreviewInformationItemViewModel.InstallDelegates();
            PreviewLineDrawViewModelBase.InstallDelegates();
            PreviewRectDrawViewModelBase.InstallDelegates();
            PreviewTextDrawViewModelBase.InstallDelegates();
            PrintConfirmWindowViewModelBase.InstallDelegates();
            PrintHistoryInfoViewModel.InstallDelegates();
            PrintHistoryWindowViewModelBase.InstallDelegates();
            PrintProgressWindowViewModelBase.InstallDelegates();
            PrintPurposeSettingViewModel.InstallDelegates();
            PrintQualityInfoViewModel.InstallDelegates();
            PrintSettingsAreaViewModelBase.InstallDelegates();
            PrinterIPInputWindowViewModelBase.InstallDelegates();
            PrinterInfoViewModelBase.InstallDelegates();
            PrinterRemoveWindowViewModelBase.InstallDelegates();
            PrinterSearchWindowViewModelBase.InstallDelegates();
            PrinterStatusWindowViewModelBase.InstallDelegates();
            PrivacyPolicyWindowViewModelBase.InstallDelegates();
            ProfileDataViewModelBase.InstallDelegates();
            ProgressImageDrawViewModelBase.InstallDelegates();
            ProgressWindowViewModelBase.InstallDelegates();
            RectViewModelBase.InstallDelegates();
            RectDoubleViewModelBase.InstallDelegates();
            RectDrawViewModelBase.InstallDelegates();
            RectDrawDoubleViewModelBase.InstallDelegates();
            RectLength100mmViewModel.InstallDelegates();
            RegistrationMarksWindowViewModelBase.InstallDelegates();
            RgbaColorViewModelBase.InstallDelegates();
            RightClickMenuViewModelBase.InstallDelegates();
            RollPaperOptionWindowViewModelBase.InstallDelegates();
            SearchTypeInfoViewModelBase.InstallDelegates();
            SelectMediaTypeWindowViewModelBase.InstallDelegates();
            SelectMediaTypeWindowItemViewModel.InstallDelegates();
            SizeViewModel.InstallDelegates();
            Size100mmViewModel.InstallDelegates();
            TextDrawViewModelBase.InstallDelegates();
            TextSettingsAreaViewModel.InstallDelegates();
            ThumbnailAreaViewModelBase.InstallDelegates();
            ThumbnailItemViewModelBase.InstallDelegates();
            ToneCurveViewModel.InstallDelegates();
            ToneCurveChannelViewModel.InstallDelegates();
            ToolBarAreaViewModelBase.InstallDelegates();
            TrimSettingWindowViewModelBase.InstallDelegates();
            TypeInfoViewModelBase.InstallDelegates();
        }

        /// <summary>
        /// Must run after construction before the properties hold link values; it builds a new link
        /// itself rather than taking one, so each call creates and attaches another link.
        /// </summary>
        public void Initialize()
        {
            var link = new ApplicationPresentationModelLink();
            this.Initialize(link);
        }

        private void Initialize(ApplicationPresentationModelLink link)
        {
            this.Link = link;
            // Callback data is attached before any value is read, so the static callbacks, which
            // look their IntPtr up through ObjectViewModel.ViewModelFrom just as ViewModelFrom
            // does with CallbackData, can map it back to this instance.
            link.CallbackData = this.AllocCallbackData(this, link);
            // Fields are filled directly instead of through the setters, so no PropertyChanged is
            // raised and nothing is written back to the link during initialization.
            this.environment_ = EnvironmentViewModelBase.ViewModelFrom(link.Environment);
            this.mainWindow_ = MainWindowViewModelBase.ViewModelFrom(link.MainWindow);
            this.showWindowType_ = link.ShowWindowType;
            this.confirmWindowHandler_ = ConfirmWindowHandlerViewModelBase.ViewModelFrom(link.ConfirmWindowHandler);
            this.taskState_ = link.TaskState;
            // The link is initialized only after the callback data and field copies are in place,
            // so any change callback from here on resolves to this view model with current values.
            link.Initialize();
        }

        #region Dispose
        /// <summary>
        /// Cleanup runs once, guarded by isDisposed_: references, the command and Link are released
        /// only when disposing is true, while FreeCallbackData runs on the first call either way.
        /// base.Dispose is called on every call, repeated ones included.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed_)
            {
                if (disposing)
                {
                    this.environment_ = default;
                    this.mainWindow_ = default;
                    this.confirmWindowHandler_ = default;
                    if (this.openMainWindowCommand_ != default)
                    {
                        this.openMainWindowCommand_.Dispose();
                        this.openMainWindowCommand_ = default;
                    }
                    this.selfPointer_ = default;
                    // With Link cleared, setters only change local fields, and CheckTaskState,
                    // CancelImageTask and the open-window action do nothing.
                    this.Link = default;
                }
                this.FreeCallbackData();
                this.isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ViewModelFrom
        /// <summary>
        /// Returns null for a null link; otherwise resolves the view model from the link's callback
        /// data and casts it to ApplicationViewModel, which throws InvalidCastException if the
        /// registered object is of another type.
        /// </summary>
        public static ApplicationViewModel ViewModelFrom(ApplicationPresentationModelLink link)
        {
            if (link == default)
            {
                return default;
            }
            return (ApplicationViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Never returns null: null or empty input gives a new empty collection, and links that
        /// resolve to no view model are skipped, so three links with one unresolved give two view
        /// models in input order.
        /// </summary>
        public static ObservableCollection<ApplicationViewModel> ViewModelsFrom(ObservableCollection<ApplicationPresentationModelLink> links)
        {
            if (links == default || links.Count == 0)
            {
                return new ObservableCollection<ApplicationViewModel>();
            }
            var results = new ObservableCollection<ApplicationViewModel>();
            foreach (var link in links)
            {
                var viewModel = ViewModelFrom(link);
                if (viewModel != default)
                {
                    results.Add(viewModel);
                }
            }
            return results;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, null or empty input returns null rather than an empty collection.
        /// Every element's Link is added as is, so a disposed view model adds a null entry, and a
        /// null element throws NullReferenceException.
        /// </summary>
        public static ObservableCollection<ApplicationPresentationModelLink> LinksFrom(ObservableCollection<ApplicationViewModel> viewModels)
        {
            if (viewModels == default || viewModels.Count == 0)
            {
                return default;
            }
            var results = new ObservableCollection<ApplicationPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                results.Add((ApplicationPresentationModelLink)viewModel.Link);
            }
            return results;
        }
        #endregion

        #region install Delegates
        /// <summary>
        /// Hands each of the five static handlers to ApplicationPresentationModelLink; being
        /// static, they capture no instance and find it from the IntPtr data on every call.
        /// </summary>
        public static void InstallDelegates()
        {
            ApplicationPresentationModelLink.InstallEnvironmentChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(EnvironmentChangedCallback));
            ApplicationPresentationModelLink.InstallMainWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(MainWindowChangedCallback));
            ApplicationPresentationModelLink.InstallShowWindowTypeChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ShowWindowTypeChangedCallback));
            ApplicationPresentationModelLink.InstallConfirmWindowHandlerChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ConfirmWindowHandlerChangedCallback));
            ApplicationPresentationModelLink.InstallTaskStateChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(TaskStateChangedCallback));
        }

        /// <summary>
        /// All five callbacks follow this pattern: resolve the view model from the data, ignore the
        /// call if none is found, read the new value from the link and pass it to the Changed
        /// method. The Changed methods never write back to the link, so a change coming from the
        /// link is not echoed to it.
        /// </summary>
        private static void EnvironmentChangedCallback(System.IntPtr data)
        {
            var viewModel = (ApplicationViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != default)
            {
                viewModel.EnvironmentChanged(EnvironmentViewModelBase.ViewModelFrom(((ApplicationPresentationModelLink)viewModel.Link).Environment));
            }
        }

        private static void MainWindowChangedCallback(System.IntPtr data)
        {
            var viewModel = (ApplicationViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != default)
            {
                viewModel.MainWindowChanged(MainWindowViewModelBase.ViewModelFrom(((ApplicationPresentationModelLink)viewModel.Link).MainWindow));
            }
        }

        /// <summary>
        /// ShowWindowTypeChanged is virtual, so this callback reaches a derived override.
        /// </summary>
        private static void ShowWindowTypeChangedCallback(System.IntPtr data)
        {
            var viewModel = (ApplicationViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != default)
            {
                viewModel.ShowWindowTypeChanged(((ApplicationPresentationModelLink)viewModel.Link).ShowWindowType);
            }
        }

        /// <summary>
        /// ConfirmWindowHandlerChanged is virtual as well, so a derived override receives
        /// link-originated changes here.
        /// </summary>
        private static void ConfirmWindowHandlerChangedCallback(System.IntPtr data)
        {
            var viewModel = (ApplicationViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != default)
            {
                viewModel.ConfirmWindowHandlerChanged(ConfirmWindowHandlerViewModelBase.ViewModelFrom(((ApplicationPresentationModelLink)viewModel.Link).ConfirmWindowHandler));
            }
        }

        private static void TaskStateChangedCallback(System.IntPtr data)
        {
            var viewModel = (ApplicationViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != default)
            {
                viewModel.TaskStateChanged(((ApplicationPresentationModelLink)viewModel.Link).TaskState);
            }
        }
        #endregion

        #region member Environment
        /// <summary>
        /// The setter compares with Equals, then updates the field and raises PropertyChanged
        /// before writing to the link; a null value sends a null link. Without a link only the
        /// local value changes.
        /// </summary>
        public EnvironmentViewModel Environment
        {
            get => this.environment_;
            set
            {
                if (!Equals(this.environment_, value))
                {
                    this.EnvironmentChanged(value);
                    var link = (ApplicationPresentationModelLink)this.Link;
                    if (link != default)
                    {
                        link.Environment = (EnvironmentPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>
        /// Called by both the setter and the link callback; it does no comparison, so it raises
        /// PropertyChanged even when the value is unchanged.
        /// </summary>
        public void EnvironmentChanged(EnvironmentViewModel environment)
        {
            this.environment_ = environment;
            this.RaisePropertyChanged(nameof(this.Environment));
        }
        #endregion

        #region member MainWindow
        /// <summary>
        /// Same flow as Environment: local update and notification first, then the value's
        /// MainWindowPresentationModelLink, or null, is written to the link.
        /// </summary>
        public MainWindowViewModel MainWindow
        {
            get => this.mainWindow_;
            set
            {
                if (!Equals(this.mainWindow_, value))
                {
                    this.MainWindowChanged(value);
                    var link = (ApplicationPresentationModelLink)this.Link;
                    if (link != default)
                    {
                        link.MainWindow = (MainWindowPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        public void MainWindowChanged(MainWindowViewModel mainWindow)
        {
            this.mainWindow_ = mainWindow;
            this.RaisePropertyChanged(nameof(this.MainWindow));
        }
        #endregion

        #region member ShowWindowType
        /// <summary>
        /// Plain integer selector; the setter passes the raw value to the link unchecked, and -1 is
        /// the value before Initialize.
        /// </summary>
        public int ShowWindowType
        {
            get => this.showWindowType_;
            set
            {
                if (!Equals(this.showWindowType_, value))
                {
                    this.ShowWindowTypeChanged(value);
                    var link = (ApplicationPresentationModelLink)this.Link;
                    if (link != default)
                    {
                        link.ShowWindowType = value;
                    }
                }
            }
        }

        /// <summary>
        /// An override that neither stores the value nor calls this base method leaves the getter
        /// stale, because the setter relies on this method for the local update.
        /// </summary>
        public virtual void ShowWindowTypeChanged(int showWindowType)
        {
            this.showWindowType_ = showWindowType;
            this.RaisePropertyChanged(nameof(this.ShowWindowType));
        }
        #endregion

        #region member ConfirmWindowHandler
        public ConfirmWindowHandlerViewModel ConfirmWindowHandler
        {
            get => this.confirmWindowHandler_;
            set
            {
                if (!Equals(this.confirmWindowHandler_, value))
                {
                    this.ConfirmWindowHandlerChanged(value);
                    var link = (ApplicationPresentationModelLink)this.Link;
                    if (link != default)
                    {
                        link.ConfirmWindowHandler = (ConfirmWindowHandlerPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>
        /// Virtual like ShowWindowTypeChanged, so overrides must still store the value and notify
        /// for the getter and bindings to follow.
        /// </summary>
        public virtual void ConfirmWindowHandlerChanged(ConfirmWindowHandlerViewModel confirmWindowHandler)
        {
            this.confirmWindowHandler_ = confirmWindowHandler;
            this.RaisePropertyChanged(nameof(this.ConfirmWindowHandler));
        }
        #endregion

        #region member TaskState
        /// <summary>
        /// Copied from the link at Initialize and updated through TaskStateChanged; the setter uses
        /// the same local-then-link order as the others.
        /// </summary>
        public bool TaskState
        {
            get => this.taskState_;
            set
            {
                if (!Equals(this.taskState_, value))
                {
                    this.TaskStateChanged(value);
                    var link = (ApplicationPresentationModelLink)this.Link;
                    if (link != default)
                    {
                        link.TaskState = value;
                    }
                }
            }
        }

        public void TaskStateChanged(bool taskState)
        {
            this.taskState_ = taskState;
            this.RaisePropertyChanged(nameof(this.TaskState));
        }

        /// <summary>
        /// Asks the link to check the task state and does nothing without a link; this method
        /// itself never updates taskState_.
        /// </summary>
        public void CheckTaskState()
        {
            var link = (ApplicationPresentationModelLink)this.Link;
            if (link != default)
            {
                link.CheckTaskState();
            }
        }

        /// <summary>
        /// Forwards cancellation to the link; does nothing before Initialize or after Dispose, when
        /// there is no link.
        /// </summary>
        public void CancelImageTask()
        {
            var link = (ApplicationPresentationModelLink)this.Link;
            if (link != default)
            {
                link.CancelImageTask();
            }
        }
        #endregion

        #region commands
        /// <summary>
        /// Created on first access and cached, so every binding shares one RelayCommand; Dispose
        /// releases it, and a later read creates a new one.
        /// </summary>
        public RelayCommand OpenMainWindowCommand
        {
            get
            {
                return this.openMainWindowCommand_ ?? (this.openMainWindowCommand_ = new RelayCommand(OpenMainWindowExecute));
            }
        }
        #endregion

        #region  command action
        /// <summary>
        /// The command parameter is ignored; opening is delegated to the link and skipped when
        /// there is none.
        /// </summary>
        protected void OpenMainWindowExecute(object param)
        {
            var link = (ApplicationPresentationModelLink)this.Link;
            if (link != default)
            {
                link.OpenMainWindow();
            }
        }
        #endregion
    }
}
