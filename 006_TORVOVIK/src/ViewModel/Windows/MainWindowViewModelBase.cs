/*
 * Mirrors a main-window presentation model as a bindable view model. The model is reached through
 * a GALNENIA MainWindowPresentationModelLink that wraps an IntPtr handle. Values flow both ways: a
 * setter stores the value, raises PropertyChanged and writes the same property on the link, while
 * a static callback installed by InstallDelegates reads the link's value and calls the public
 * ...Changed method, which in this class stores and notifies without writing back. Commands are
 * built lazily, forward to link methods and are gated by cached Can... flags. Dispose drops
 * references, disposes the commands it built and frees the callback data.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using GALNENIA.ViewModel;
using TORVOVIK.Common;
using TORVOVIK.View.Interactions.Commands;
using TORVOVIK.ViewModel.Areas;
using TORVOVIK.ViewModel.UserControls;
using RelayCommand = TORVOVIK.View.Interactions.Commands.RelayCommand;

namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// Instances are built by ConstructedCallback as MainWindowViewModel, the type the static
    /// ViewModelFrom helpers return; the change callbacks only need this base type. State falls
    /// into three groups: properties whose setters push to the link, properties whose setters stay
    /// local, and read-only properties that change only through their ...Changed methods.
    /// </summary>
    public abstract class MainWindowViewModelBase : WindowViewModel
    {
        /// <summary>
        /// Guards Dispose so the reference clearing, command disposal and FreeCallbackData run at
        /// most once per instance.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Backs IsVisiblePrivacyPolicy. Initialize replaces the Collapsed initializer with the
        /// link's value, and since the property has no setter, later changes arrive only through
        /// IsVisiblePrivacyPolicyChanged.
        /// </summary>
        private Visibility isVisiblePrivacyPolicy_ = Visibility.Collapsed;

        /// <summary>
        /// Same life cycle as the field above, for IsVisiblePrivacyPolicyMenuItem: seeded from the
        /// link, then moved only by its callback or a direct call to its ...Changed method.
        /// </summary>
        private Visibility isVisiblePrivacyPolicyMenuItem_ = Visibility.Collapsed;

        /// <summary>
        /// Backs IsVisibleThumbnailContextMenu. The view cannot change it, because that property
        /// exposes only a getter and nothing here writes the value to the link.
        /// </summary>
        private Visibility isVisibleThumbnailContextMenu_ = Visibility.Collapsed;


        /// <summary>
        /// Integer print mode taken from the link; this class gives the number no meaning of its
        /// own and only stores it for binding.
        /// </summary>
        private int printMode_;
        /// <summary>
        /// There is no setter, so a binding can read the mode but never push one to the link; after
        /// construction only PrintModeChanged writes the field.
        /// </summary>
        public int PrintMode { get { return printMode_; } }
        /// <summary>
        /// Like every ...Changed method in this class, it stores and raises PropertyChanged without
        /// comparing old and new values, so a callback that repeats the current value still
        /// notifies bindings.
        /// </summary>
        public void PrintModeChanged(int printMode)
        {
            printMode_ = printMode;
            // The string must match the property name exactly, or bindings on PrintMode never hear
            // about the change.
            RaisePropertyChanged("PrintMode");
        }

        /// <summary>
        /// Wrapper for the basic settings panel. In Initialize and in its change callback it is
        /// resolved from the link's own panel link, so it follows whichever panel the link reports.
        /// </summary>
        private BasicSettingsPanelUserControlViewModel basicSettingsPanelUserControlViewModel_;
        public BasicSettingsPanelUserControlViewModel BasicSettingsPanelUserControlViewModel
        {
            get { return basicSettingsPanelUserControlViewModel_; }
            // This setter is the outbound path: the view assigns a wrapper, and the link receives
            // that wrapper's Link, so both sides refer to the same panel.
            set
            {
                // Object.Equals first tests reference equality, so reassigning the wrapper already
                // held returns here with no notification and no link write. A change from null to
                // non-null, or the reverse, always counts as a change.
                if (!Object.Equals(basicSettingsPanelUserControlViewModel_, value))
                {
                    // Storing and notifying happen before the link write, so bindings update even
                    // when no link is attached. If the link write then throws, the view model and
                    // the link are left out of step.
                    BasicSettingsPanelUserControlViewModelChanged(value);
                    // MainWindowLink is read once into a local. It becomes null once Dispose
                    // clears Link, and the change then stays inside this object.
                    var link = MainWindowLink;
                    // value?.Link sends null to the link when the property is cleared, instead of
                    // leaving the link holding the old panel. A non-null wrapper whose Link is not
                    // a BasicSettingsPanelUserControlPresentationModelLink makes the cast throw.
                    if (link != null) { link.BasicSettingsPanelUserControlViewModel = (GALNENIA.ViewModel.UserControls.BasicSettingsPanelUserControlPresentationModelLink)value?.Link; }
                }
            }
        }
        /// <summary>
        /// Public so the static callback can reach it. It writes the field directly and skips the
        /// setter's guard and link write, which keeps a value read from the link from being echoed
        /// back to it.
        /// </summary>
        public void BasicSettingsPanelUserControlViewModelChanged(BasicSettingsPanelUserControlViewModel basicSettingsPanelUserControlViewModel)
        {
            basicSettingsPanelUserControlViewModel_ = basicSettingsPanelUserControlViewModel;
            RaisePropertyChanged("BasicSettingsPanelUserControlViewModel");
        }

        /// <summary>
        /// Wrapper for the color settings panel. Unlike most siblings, it is resolved through
        /// ColorSettingsPanelUserControlViewModel.ViewModelFrom rather than a ...Base type, both in
        /// Initialize and in its callback.
        /// </summary>
        private ColorSettingsPanelUserControlViewModel colorSettingsPanelUserControlViewModel_;
        public ColorSettingsPanelUserControlViewModel ColorSettingsPanelUserControlViewModel
        {
            get { return colorSettingsPanelUserControlViewModel_; }
            set
            {
                // Example: the field holds panel P and the view assigns P again, so nothing
                // happens. Assigning null stores null, raises
                // PropertyChanged("ColorSettingsPanelUserControlViewModel") and sets the link's
                // panel to null.
                if (!Object.Equals(colorSettingsPanelUserControlViewModel_, value))
                {
                    ColorSettingsPanelUserControlViewModelChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.ColorSettingsPanelUserControlViewModel = (GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)value?.Link; }
                }
            }
        }
        /// <summary>
        /// Both the setter and ColorSettingsPanelUserControlViewModelChangedCallback pass through
        /// here, so code that must react to either source belongs in this method rather than in the
        /// setter.
        /// </summary>
        public void ColorSettingsPanelUserControlViewModelChanged(ColorSettingsPanelUserControlViewModel colorSettingsPanelUserControlViewModel)
        {
            colorSettingsPanelUserControlViewModel_ = colorSettingsPanelUserControlViewModel;
            RaisePropertyChanged("ColorSettingsPanelUserControlViewModel");
        }

        /// <summary>
        /// Layout settings area wrapper. It and the other area, panel and window wrappers are set
        /// to null in Dispose but not disposed, because this class never creates them.
        /// </summary>
        private LayoutSettingsAreaViewModel layoutSettingsArea_;
        public LayoutSettingsAreaViewModel LayoutSettingsArea
        {
            get { return layoutSettingsArea_; }
            set
            {
                if (!Object.Equals(layoutSettingsArea_, value))
                {
                    LayoutSettingsAreaChanged(value);
                    var link = MainWindowLink;
                    // The cast targets LayoutSettingsAreaPresentationModelLink; each wrapper
                    // property casts to the link type that matches its own slot on the link.
                    if (link != null) { link.LayoutSettingsArea = (GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)value?.Link; }
                }
            }
        }
        public void LayoutSettingsAreaChanged(LayoutSettingsAreaViewModel layoutSettingsArea)
        {
            layoutSettingsArea_ = layoutSettingsArea;
            RaisePropertyChanged("LayoutSettingsArea");
        }

        /// <summary>
        /// Tool bar area wrapper, kept in step with the link's ToolBarArea slot in both directions.
        /// </summary>
        private ToolBarAreaViewModel toolBarArea_;
        public ToolBarAreaViewModel ToolBarArea
        {
            get { return toolBarArea_; }
            set
            {
                // Example: with toolBarArea_ = A, assigning A returns at this guard. Assigning B
                // stores B, raises PropertyChanged("ToolBarArea") and sets link.ToolBarArea to
                // B.Link.
                if (!Object.Equals(toolBarArea_, value))
                {
                    ToolBarAreaChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.ToolBarArea = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)value?.Link; }
                }
            }
        }
        /// <summary>
        /// When the link replaces its tool bar area, ToolBarAreaChangedCallback lands here with
        /// whatever ToolBarAreaViewModelBase.ViewModelFrom resolved, null included.
        /// </summary>
        public void ToolBarAreaChanged(ToolBarAreaViewModel toolBarArea)
        {
            toolBarArea_ = toolBarArea;
            RaisePropertyChanged("ToolBarArea");
        }

        /// <summary>
        /// Thumbnail area wrapper. Whether the area is deployed is a separate flag,
        /// IsThumbnailAreaDeployed, with its own callback.
        /// </summary>
        private ThumbnailAreaViewModel thumbnailArea_;
        public ThumbnailAreaViewModel ThumbnailArea
        {
            get { return thumbnailArea_; }
            set
            {
                if (!Object.Equals(thumbnailArea_, value))
                {
                    ThumbnailAreaChanged(value);
                    var link = MainWindowLink;
                    // The link receives value?.Link rather than the wrapper, so it only ever
                    // handles presentation-model links and never view-model types.
                    if (link != null) { link.ThumbnailArea = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)value?.Link; }
                }
            }
        }
        public void ThumbnailAreaChanged(ThumbnailAreaViewModel thumbnailArea)
        {
            thumbnailArea_ = thumbnailArea;
            RaisePropertyChanged("ThumbnailArea");
        }

        /// <summary>
        /// Preview area wrapper. Like the other area slots, it is replaced as a whole rather than
        /// patched in place.
        /// </summary>
        private PreviewAreaViewModel previewArea_;
        public PreviewAreaViewModel PreviewArea
        {
            get { return previewArea_; }
            set
            {
                if (!Object.Equals(previewArea_, value))
                {
                    PreviewAreaChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.PreviewArea = (GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)value?.Link; }
                }
            }
        }
        /// <summary>
        /// Not virtual, unlike the ...Changed methods of the window properties, so a derived class
        /// cannot hook a preview area replacement here.
        /// </summary>
        public void PreviewAreaChanged(PreviewAreaViewModel previewArea)
        {
            previewArea_ = previewArea;
            RaisePropertyChanged("PreviewArea");
        }

        /// <summary>
        /// Copy count as a plain int. No range is enforced here, so zero, negative or very large
        /// values are stored and forwarded unchanged.
        /// </summary>
        private int numberOfCopy_;
        public int NumberOfCopy
        {
            get { return numberOfCopy_; }
            set
            {
                // For an int, Object.Equals boxes both sides and compares the values. Setting 3
                // while 3 is held is a no-op; moving from 3 to 4 stores 4, notifies and writes
                // link.NumberOfCopy = 4.
                if (!Object.Equals(numberOfCopy_, value))
                {
                    NumberOfCopyChanged(value);
                    var link = MainWindowLink;
                    // Value types go to the link as they are, with none of the wrapper unwrapping
                    // that the object properties need.
                    if (link != null) { link.NumberOfCopy = value; }
                }
            }
        }
        public void NumberOfCopyChanged(int numberOfCopy)
        {
            numberOfCopy_ = numberOfCopy;
            RaisePropertyChanged("NumberOfCopy");
        }

        /// <summary>
        /// Type entries as TypeInfoViewModel wrappers. TypeInfoViewModelBase.ViewModelsFrom
        /// rebuilds them from the link's list in Initialize and on each types callback.
        /// </summary>
        private ObservableCollection<TypeInfoViewModel> types_;
        public ObservableCollection<TypeInfoViewModel> Types
        {
            get { return types_; }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference test.
                // Adding or removing items inside the held collection never runs this setter and
                // never reaches the link; only assigning another collection instance does.
                if (!Object.Equals(types_, value))
                {
                    TypesChanged(value);
                    var link = MainWindowLink;
                    // The whole collection is turned back into links and assigned, so the link
                    // receives a full replacement list rather than individual edits.
                    if (link != null) { link.Types = TypeInfoViewModelBase.LinksFrom(value); }
                }
            }
        }
        public void TypesChanged(ObservableCollection<TypeInfoViewModel> types)
        {
            // After a replacement, handlers attached to the previous collection's
            // CollectionChanged stay on that old instance. Bindings should follow the Types
            // notification instead.
            types_ = types;
            RaisePropertyChanged("Types");
        }

        /// <summary>
        /// Selected type. Nothing here checks that it is one of the entries in Types, so the two
        /// stay consistent only if whoever sets them keeps them so.
        /// </summary>
        private TypeInfoViewModel currentType_;
        public TypeInfoViewModel CurrentType
        {
            get { return currentType_; }
            set
            {
                if (!Object.Equals(currentType_, value))
                {
                    CurrentTypeChanged(value);
                    var link = MainWindowLink;
                    // The cast to TypeInfoPresentationModelLink means a non-null wrapper must
                    // carry a type entry link. Null passes through as a cleared selection.
                    if (link != null) { link.CurrentType = (GALNENIA.ViewModel.TypeInfoPresentationModelLink)value?.Link; }
                }
            }
        }
        public void CurrentTypeChanged(TypeInfoViewModel currentType)
        {
            currentType_ = currentType;
            RaisePropertyChanged("CurrentType");
        }

        /// <summary>
        /// Favorite entries. CurrentFavorite and CurrentFavoriteIndex are separate properties with
        /// separate callbacks, so after a change on the link they update one at a time, in whatever
        /// order the link raises them.
        /// </summary>
        private ObservableCollection<FavoriteInfoViewModel> favoriteItems_;
        public ObservableCollection<FavoriteInfoViewModel> FavoriteItems
        {
            get { return favoriteItems_; }
            set
            {
                if (!Object.Equals(favoriteItems_, value))
                {
                    FavoriteItemsChanged(value);
                    var link = MainWindowLink;
                    // Converted with FavoriteInfoViewModel.LinksFrom, the same type whose
                    // ViewModelsFrom builds this collection in Initialize and in
                    // FavoriteItemsChangedCallback.
                    if (link != null) { link.FavoriteItems = FavoriteInfoViewModel.LinksFrom(value); }
                }
            }
        }
        public void FavoriteItemsChanged(ObservableCollection<FavoriteInfoViewModel> favoriteItems)
        {
            favoriteItems_ = favoriteItems;
            RaisePropertyChanged("FavoriteItems");
        }

        /// <summary>
        /// Selected favorite as a wrapper. An index-based selection is held separately in
        /// currentFavoriteIndex_, and this class does not derive one from the other.
        /// </summary>
        private FavoriteInfoViewModel currentFavorite_;
        public FavoriteInfoViewModel CurrentFavorite
        {
            get { return currentFavorite_; }
            set
            {
                if (!Object.Equals(currentFavorite_, value))
                {
                    CurrentFavoriteChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CurrentFavorite = (GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)value?.Link; }
                }
            }
        }
        public void CurrentFavoriteChanged(FavoriteInfoViewModel currentFavorite)
        {
            currentFavorite_ = currentFavorite;
            RaisePropertyChanged("CurrentFavorite");
        }

        /// <summary>
        /// Stored as given, with no bounds check against FavoriteItems.Count, so a value such as -1
        /// is kept and forwarded unchanged.
        /// </summary>
        private int currentFavoriteIndex_;
        public int CurrentFavoriteIndex
        {
            get { return currentFavoriteIndex_; }
            set
            {
                // Example: the index moves from 2 to 0. The guard sees two different boxed ints,
                // so the field becomes 0, bindings are notified and link.CurrentFavoriteIndex is
                // set to 0.
                if (!Object.Equals(currentFavoriteIndex_, value))
                {
                    CurrentFavoriteIndexChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CurrentFavoriteIndex = value; }
                }
            }
        }
        public void CurrentFavoriteIndexChanged(int currentFavoriteIndex)
        {
            currentFavoriteIndex_ = currentFavoriteIndex;
            RaisePropertyChanged("CurrentFavoriteIndex");
        }

        /// <summary>
        /// Current printer wrapper, resolved through PrinterInfoViewModelBase.ViewModelFrom.
        /// Nothing here requires it to be one of the RegisteredPrinterItems entries.
        /// </summary>
        private PrinterInfoViewModel currentPrinter_;
        public PrinterInfoViewModel CurrentPrinter
        {
            get { return currentPrinter_; }
            set
            {
                if (!Object.Equals(currentPrinter_, value))
                {
                    CurrentPrinterChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CurrentPrinter = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)value?.Link; }
                }
            }
        }
        public void CurrentPrinterChanged(PrinterInfoViewModel currentPrinter)
        {
            currentPrinter_ = currentPrinter;
            RaisePropertyChanged("CurrentPrinter");
        }

        /// <summary>
        /// Registered printers. The PrinterInfoViewModelBase helpers convert in both directions:
        /// ViewModelsFrom when reading from the link, LinksFrom in the setter below.
        /// </summary>
        private ObservableCollection<PrinterInfoViewModel> registeredPrinterItems_;
        public ObservableCollection<PrinterInfoViewModel> RegisteredPrinterItems
        {
            get { return registeredPrinterItems_; }
            set
            {
                // This is a reference comparison again, so swapping in a new collection that holds
                // the same printers still counts as a change and is sent to the link.
                if (!Object.Equals(registeredPrinterItems_, value))
                {
                    RegisteredPrinterItemsChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.RegisteredPrinterItems = PrinterInfoViewModelBase.LinksFrom(value); }
                }
            }
        }
        public void RegisteredPrinterItemsChanged(ObservableCollection<PrinterInfoViewModel> registeredPrinterItems)
        {
            registeredPrinterItems_ = registeredPrinterItems;
            RaisePropertyChanged("RegisteredPrinterItems");
        }

        /// <summary>
        /// Window view models such as this one are handled like the area wrappers: replaced whole,
        /// resolved from the link and set to null in Dispose.
        /// </summary>
        private PrinterStatusWindowViewModel printerStatusWindow_;
        public PrinterStatusWindowViewModel PrinterStatusWindow
        {
            get { return printerStatusWindow_; }
            set
            {
                if (!Object.Equals(printerStatusWindow_, value))
                {
                    PrinterStatusWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.PrinterStatusWindow = (GALNENIA.ViewModel.Windows.PrinterStatusWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        /// <summary>
        /// Virtual, as are the other window ...Changed methods, so a derived class can react
        /// whenever a window view model is replaced from either direction. An override must still
        /// store the field and raise the notification, or the getter and bindings go stale.
        /// </summary>
        public virtual void PrinterStatusWindowChanged(PrinterStatusWindowViewModel printerStatusWindow)
        {
            printerStatusWindow_ = printerStatusWindow;
            RaisePropertyChanged("PrinterStatusWindow");
        }

        /// <summary>
        /// OpenPrinterSearchWindowCommand only calls the link. This property changes when the link
        /// raises its callback or the view assigns it, not as a direct result of that command.
        /// </summary>
        private PrinterSearchWindowViewModel printerSearchWindow_;
        public PrinterSearchWindowViewModel PrinterSearchWindow
        {
            get { return printerSearchWindow_; }
            set
            {
                if (!Object.Equals(printerSearchWindow_, value))
                {
                    PrinterSearchWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.PrinterSearchWindow = (GALNENIA.ViewModel.Windows.PrinterSearchWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        public virtual void PrinterSearchWindowChanged(PrinterSearchWindowViewModel printerSearchWindow)
        {
            printerSearchWindow_ = printerSearchWindow;
            RaisePropertyChanged("PrinterSearchWindow");
        }

        /// <summary>
        /// Same pairing as the search window: OpenPrinterRemoveWindowCommand does not assign this
        /// property itself.
        /// </summary>
        private PrinterRemoveWindowViewModel printerRemoveWindow_;
        public PrinterRemoveWindowViewModel PrinterRemoveWindow
        {
            get { return printerRemoveWindow_; }
            set
            {
                if (!Object.Equals(printerRemoveWindow_, value))
                {
                    PrinterRemoveWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.PrinterRemoveWindow = (GALNENIA.ViewModel.Windows.PrinterRemoveWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        /// <summary>
        /// An override can observe the remove window's view model arriving or being cleared; the
        /// base version only stores and notifies.
        /// </summary>
        public virtual void PrinterRemoveWindowChanged(PrinterRemoveWindowViewModel printerRemoveWindow)
        {
            printerRemoveWindow_ = printerRemoveWindow;
            RaisePropertyChanged("PrinterRemoveWindow");
        }

        /// <summary>
        /// Read by CanOpenImageFileExecute, so it gates OpenImageFileCommand. Unlike the read-only
        /// slot flags, it can be set from the view, and the setter forwards it to the link.
        /// </summary>
        private bool canOpenImageFile_;
        public bool CanOpenImageFile
        {
            get { return canOpenImageFile_; }
            set
            {
                if (!Object.Equals(canOpenImageFile_, value))
                {
                    CanOpenImageFileChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CanOpenImageFile = value; }
                }
            }
        }
        public void CanOpenImageFileChanged(bool canOpenImageFile)
        {
            canOpenImageFile_ = canOpenImageFile;
            RaisePropertyChanged("CanOpenImageFile");
        }

        /// <summary>
        /// Other settings window view model, replaced only by assignment or by its callback;
        /// OpenOtherSettingsWindowCommand does not touch it.
        /// </summary>
        private OtherSettingsWindowViewModel otherSettingsWindow_;
        public OtherSettingsWindowViewModel OtherSettingsWindow
        {
            get { return otherSettingsWindow_; }
            set
            {
                if (!Object.Equals(otherSettingsWindow_, value))
                {
                    OtherSettingsWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.OtherSettingsWindow = (GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        public virtual void OtherSettingsWindowChanged(OtherSettingsWindowViewModel otherSettingsWindow)
        {
            otherSettingsWindow_ = otherSettingsWindow;
            RaisePropertyChanged("OtherSettingsWindow");
        }

        /// <summary>
        /// The five sort flags gate the five sort commands through their can-execute methods. Each
        /// can be written by the view or by the link, and a change made from the view is pushed to
        /// the link.
        /// </summary>
        private bool canSortByDefaults_;
        public bool CanSortByDefaults
        {
            get { return canSortByDefaults_; }
            set
            {
                // Example: with canSortByDefaults_ false, setting true stores it, notifies and
                // writes link.CanSortByDefaults = true. Setting true again stops at this guard.
                if (!Object.Equals(canSortByDefaults_, value))
                {
                    CanSortByDefaultsChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CanSortByDefaults = value; }
                }
            }
        }
        public void CanSortByDefaultsChanged(bool canSortByDefaults)
        {
            canSortByDefaults_ = canSortByDefaults;
            RaisePropertyChanged("CanSortByDefaults");
        }

        /// <summary>
        /// Gates SortByDateCommand through CanSortByDateExecute.
        /// </summary>
        private bool canSortByDate_;
        public bool CanSortByDate
        {
            get { return canSortByDate_; }
            set
            {
                if (!Object.Equals(canSortByDate_, value))
                {
                    CanSortByDateChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CanSortByDate = value; }
                }
            }
        }
        public void CanSortByDateChanged(bool canSortByDate)
        {
            canSortByDate_ = canSortByDate;
            RaisePropertyChanged("CanSortByDate");
        }

        /// <summary>
        /// Gates SortByNameCommand. The command reads this cached value rather than the link, so it
        /// is only as current as the last setter or callback.
        /// </summary>
        private bool canSortByName_;
        public bool CanSortByName
        {
            get { return canSortByName_; }
            set
            {
                if (!Object.Equals(canSortByName_, value))
                {
                    CanSortByNameChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CanSortByName = value; }
                }
            }
        }
        public void CanSortByNameChanged(bool canSortByName)
        {
            canSortByName_ = canSortByName;
            RaisePropertyChanged("CanSortByName");
        }

        /// <summary>
        /// Gates SortByOrientationCommand. Nothing here ties it to the Orientation property below,
        /// which holds a DisplayOrientation.
        /// </summary>
        private bool canSortByOrientation_;
        public bool CanSortByOrientation
        {
            get { return canSortByOrientation_; }
            set
            {
                if (!Object.Equals(canSortByOrientation_, value))
                {
                    CanSortByOrientationChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CanSortByOrientation = value; }
                }
            }
        }
        public void CanSortByOrientationChanged(bool canSortByOrientation)
        {
            canSortByOrientation_ = canSortByOrientation;
            RaisePropertyChanged("CanSortByOrientation");
        }

        /// <summary>
        /// Gates SortByReversingCommand. The view can write it, and the setter forwards the new
        /// value to the link.
        /// </summary>
        private bool canSortByReversing_;
        public bool CanSortByReversing
        {
            get { return canSortByReversing_; }
            set
            {
                if (!Object.Equals(canSortByReversing_, value))
                {
                    CanSortByReversingChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CanSortByReversing = value; }
                }
            }
        }
        public void CanSortByReversingChanged(bool canSortByReversing)
        {
            canSortByReversing_ = canSortByReversing;
            RaisePropertyChanged("CanSortByReversing");
        }

        /// <summary>
        /// Favorite register window view model. OpenFavoriteRegisterWindowCommand calls the link
        /// and leaves this property to FavoriteRegisterWindowChangedCallback.
        /// </summary>
        private FavoriteRegisterWindowViewModel favoriteRegisterWindow_;
        public FavoriteRegisterWindowViewModel FavoriteRegisterWindow
        {
            get { return favoriteRegisterWindow_; }
            set
            {
                if (!Object.Equals(favoriteRegisterWindow_, value))
                {
                    FavoriteRegisterWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.FavoriteRegisterWindow = (GALNENIA.ViewModel.Windows.FavoriteRegisterWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        public virtual void FavoriteRegisterWindowChanged(FavoriteRegisterWindowViewModel favoriteRegisterWindow)
        {
            favoriteRegisterWindow_ = favoriteRegisterWindow;
            RaisePropertyChanged("FavoriteRegisterWindow");
        }

        /// <summary>
        /// Window layout, kept locally as the WindowLayout enum and on the link as an int.
        /// </summary>
        private WindowLayout currentLayout_;
        public WindowLayout CurrentLayout
        {
            get { return currentLayout_; }
            set
            {
                // Object.Equals on two boxed enums of the same type compares their underlying
                // values, so this guard behaves like the int comparisons above.
                if (!Object.Equals(currentLayout_, value))
                {
                    CurrentLayoutChanged(value);
                    var link = MainWindowLink;
                    // (int)value sends the underlying integer. On the way back, Initialize and
                    // CurrentLayoutChangedCallback cast the link's int to WindowLayout without
                    // checking that it names a defined member.
                    if (link != null) { link.CurrentLayout = (int)value; }
                }
            }
        }
        public void CurrentLayoutChanged(WindowLayout currentLayout)
        {
            currentLayout_ = currentLayout;
            RaisePropertyChanged("CurrentLayout");
        }

        /// <summary>
        /// Display orientation, crossing the link as an int in the same way as CurrentLayout.
        /// </summary>
        private DisplayOrientation orientation_;
        public DisplayOrientation Orientation
        {
            get { return orientation_; }
            set
            {
                if (!Object.Equals(orientation_, value))
                {
                    OrientationChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.Orientation = (int)value; }
                }
            }
        }
        public void OrientationChanged(DisplayOrientation orientation)
        {
            orientation_ = orientation;
            RaisePropertyChanged("Orientation");
        }

        /// <summary>
        /// Expanded state of the favorite area. The view can set it and the link is told of the
        /// change; the link can also move it through IsFavoriteAreaExpandedChangedCallback.
        /// </summary>
        private bool isFavoriteAreaExpanded_;
        public bool IsFavoriteAreaExpanded
        {
            get { return isFavoriteAreaExpanded_; }
            set
            {
                if (!Object.Equals(isFavoriteAreaExpanded_, value))
                {
                    IsFavoriteAreaExpandedChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.IsFavoriteAreaExpanded = value; }
                }
            }
        }
        public void IsFavoriteAreaExpandedChanged(bool isFavoriteAreaExpanded)
        {
            isFavoriteAreaExpanded_ = isFavoriteAreaExpanded;
            RaisePropertyChanged("IsFavoriteAreaExpanded");
        }

        /// <summary>
        /// Deployed state of the thumbnail area. SwitchThumbnailAreaDeployedCommand calls the link
        /// without touching this field, so the flag changes here only when the link raises its
        /// callback or the view assigns it.
        /// </summary>
        private bool isThumbnailAreaDeployed_;
        public bool IsThumbnailAreaDeployed
        {
            get { return isThumbnailAreaDeployed_; }
            set
            {
                if (!Object.Equals(isThumbnailAreaDeployed_, value))
                {
                    IsThumbnailAreaDeployedChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.IsThumbnailAreaDeployed = value; }
                }
            }
        }
        public void IsThumbnailAreaDeployedChanged(bool isThumbnailAreaDeployed)
        {
            isThumbnailAreaDeployed_ = isThumbnailAreaDeployed;
            RaisePropertyChanged("IsThumbnailAreaDeployed");
        }

        /// <summary>
        /// Same arrangement for the settings area, with SwitchSettingsAreaDeployedCommand.
        /// </summary>
        private bool isSettingsAreaDeployed_;
        public bool IsSettingsAreaDeployed
        {
            get { return isSettingsAreaDeployed_; }
            set
            {
                if (!Object.Equals(isSettingsAreaDeployed_, value))
                {
                    IsSettingsAreaDeployedChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.IsSettingsAreaDeployed = value; }
                }
            }
        }
        public void IsSettingsAreaDeployedChanged(bool isSettingsAreaDeployed)
        {
            isSettingsAreaDeployed_ = isSettingsAreaDeployed;
            RaisePropertyChanged("IsSettingsAreaDeployed");
        }

        /// <summary>
        /// Print confirmation window view model. OpenPrintConfirmWindowCommand, like the other open
        /// commands, leaves this property to the link's callback.
        /// </summary>
        private PrintConfirmWindowViewModel printConfirmWindow_;
        public PrintConfirmWindowViewModel PrintConfirmWindow
        {
            get { return printConfirmWindow_; }
            set
            {
                if (!Object.Equals(printConfirmWindow_, value))
                {
                    PrintConfirmWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.PrintConfirmWindow = (GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        public virtual void PrintConfirmWindowChanged(PrintConfirmWindowViewModel printConfirmWindow)
        {
            printConfirmWindow_ = printConfirmWindow;
            RaisePropertyChanged("PrintConfirmWindow");
        }

        /// <summary>
        /// Print history window view model. The base implementation of its ...Changed method only
        /// stores and notifies.
        /// </summary>
        private PrintHistoryWindowViewModel printHistoryWindow_;
        public PrintHistoryWindowViewModel PrintHistoryWindow
        {
            get { return printHistoryWindow_; }
            set
            {
                if (!Object.Equals(printHistoryWindow_, value))
                {
                    PrintHistoryWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.PrintHistoryWindow = (GALNENIA.ViewModel.Windows.PrintHistoryWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        public virtual void PrintHistoryWindowChanged(PrintHistoryWindowViewModel printHistoryWindow)
        {
            printHistoryWindow_ = printHistoryWindow;
            RaisePropertyChanged("PrintHistoryWindow");
        }

        /// <summary>
        /// Print progress window view model, replaced whole by assignment or by callback.
        /// </summary>
        private PrintProgressWindowViewModel printProgressWindow_;
        public PrintProgressWindowViewModel PrintProgressWindow
        {
            get { return printProgressWindow_; }
            set
            {
                if (!Object.Equals(printProgressWindow_, value))
                {
                    PrintProgressWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.PrintProgressWindow = (GALNENIA.ViewModel.Windows.PrintProgressWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        public virtual void PrintProgressWindowChanged(PrintProgressWindowViewModel printProgressWindow)
        {
            printProgressWindow_ = printProgressWindow;
            RaisePropertyChanged("PrintProgressWindow");
        }

        /// <summary>
        /// Privacy policy window view model. It is kept apart from the two Visibility values below
        /// and from ShowPrivacyPolicyCommand, which calls a different link method than
        /// OpenPrivacyPolicyWindowCommand.
        /// </summary>
        private PrivacyPolicyWindowViewModel privacyPolicyWindow_;
        public PrivacyPolicyWindowViewModel PrivacyPolicyWindow
        {
            get { return privacyPolicyWindow_; }
            set
            {
                if (!Object.Equals(privacyPolicyWindow_, value))
                {
                    PrivacyPolicyWindowChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.PrivacyPolicyWindow = (GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink)value?.Link; }
                }
            }
        }
        public virtual void PrivacyPolicyWindowChanged(PrivacyPolicyWindowViewModel privacyPolicyWindow)
        {
            privacyPolicyWindow_ = privacyPolicyWindow;
            RaisePropertyChanged("PrivacyPolicyWindow");
        }

        /// <summary>
        /// Read-only Visibility that a view can bind directly to a visibility property. Only
        /// IsVisiblePrivacyPolicyChanged, called from its link callback, changes it.
        /// </summary>
        public Visibility IsVisiblePrivacyPolicy { get { return isVisiblePrivacyPolicy_; } }
        public void IsVisiblePrivacyPolicyChanged(Visibility isVisiblePrivacyPolicy)
        {
            isVisiblePrivacyPolicy_ = isVisiblePrivacyPolicy;
            RaisePropertyChanged("IsVisiblePrivacyPolicy");
        }

        /// <summary>
        /// Same scheme for the menu item visibility, stored independently of
        /// IsVisiblePrivacyPolicy.
        /// </summary>
        public Visibility IsVisiblePrivacyPolicyMenuItem { get { return isVisiblePrivacyPolicyMenuItem_; } }
        public void IsVisiblePrivacyPolicyMenuItemChanged(Visibility isVisiblePrivacyPolicyMenuItem)
        {
            isVisiblePrivacyPolicyMenuItem_ = isVisiblePrivacyPolicyMenuItem;
            RaisePropertyChanged("IsVisiblePrivacyPolicyMenuItem");
        }

        /// <summary>
        /// The flags from here to isPrintEnable_ have getters only. They mirror the link and change
        /// only through their ...Changed methods, which the link callbacks call.
        /// </summary>
        private bool canPasteSlot_;
        /// <summary>
        /// Read by CanPasteSlotExecute to gate PasteSlotCommand.
        /// </summary>
        public bool CanPasteSlot { get { return canPasteSlot_; } }
        public void CanPasteSlotChanged(bool canPasteSlot)
        {
            canPasteSlot_ = canPasteSlot;
            RaisePropertyChanged("CanPasteSlot");
        }

        private bool canCopySlot_;
        /// <summary>
        /// Read by CanCopySlotExecute. With no setter, the view cannot enable copying on its own.
        /// </summary>
        public bool CanCopySlot { get { return canCopySlot_; } }
        public void CanCopySlotChanged(bool canCopySlot)
        {
            canCopySlot_ = canCopySlot;
            RaisePropertyChanged("CanCopySlot");
        }

        private bool canCreateImageSlot_;
        /// <summary>
        /// Gates CreateImageSlotCommand.
        /// </summary>
        public bool CanCreateImageSlot { get { return canCreateImageSlot_; } }
        public void CanCreateImageSlotChanged(bool canCreateImageSlot)
        {
            canCreateImageSlot_ = canCreateImageSlot;
            RaisePropertyChanged("CanCreateImageSlot");
        }

        private bool canDeleteSlot_;
        /// <summary>
        /// Gates DeleteSlotCommand. DeleteThumbnailCommand has its own flag, CanDeleteThumbnail.
        /// </summary>
        public bool CanDeleteSlot { get { return canDeleteSlot_; } }
        public void CanDeleteSlotChanged(bool canDeleteSlot)
        {
            canDeleteSlot_ = canDeleteSlot;
            RaisePropertyChanged("CanDeleteSlot");
        }

        private bool canRotateSlotRight_;
        /// <summary>
        /// Gates RotateSlotRightCommand; left rotation has an independent flag below.
        /// </summary>
        public bool CanRotateSlotRight { get { return canRotateSlotRight_; } }
        public void CanRotateSlotRightChanged(bool canRotateSlotRight)
        {
            canRotateSlotRight_ = canRotateSlotRight;
            RaisePropertyChanged("CanRotateSlotRight");
        }

        private bool canRotateSlotLeft_;
        /// <summary>
        /// Gates RotateSlotLeftCommand, independently of the right rotation flag.
        /// </summary>
        public bool CanRotateSlotLeft { get { return canRotateSlotLeft_; } }
        public void CanRotateSlotLeftChanged(bool canRotateSlotLeft)
        {
            canRotateSlotLeft_ = canRotateSlotLeft;
            RaisePropertyChanged("CanRotateSlotLeft");
        }

        private bool canBingToFront_;
        /// <summary>
        /// Gates BingToFrontCommand; it pairs with CanSendToBack, which gates SendToBackCommand.
        /// </summary>
        public bool CanBingToFront { get { return canBingToFront_; } }
        public void CanBingToFrontChanged(bool canBingToFront)
        {
            canBingToFront_ = canBingToFront;
            RaisePropertyChanged("CanBingToFront");
        }

        private bool canSendToBack_;
        /// <summary>
        /// Gates SendToBackCommand through CanSendToBackExecute.
        /// </summary>
        public bool CanSendToBack { get { return canSendToBack_; } }
        public void CanSendToBackChanged(bool canSendToBack)
        {
            canSendToBack_ = canSendToBack;
            RaisePropertyChanged("CanSendToBack");
        }

        private bool isPrintEnable_;
        /// <summary>
        /// Unlike the other read-only flags, this one gates no command here. StartPrintCommand is
        /// built without a can-execute method, so the flag serves bindings only.
        /// </summary>
        public bool IsPrintEnable { get { return isPrintEnable_; } }
        public void IsPrintEnableChanged(bool isPrintEnable)
        {
            isPrintEnable_ = isPrintEnable;
            RaisePropertyChanged("IsPrintEnable");
        }

        /// <summary>
        /// From here to canDeselectAllSlot_, the flags have setters that stay local: they store and
        /// notify but write nothing to the link. The exceptions are canDeleteThumbnail_, whose
        /// setter forwards, and the read-only thumbnail menu visibility. A value set from the view
        /// can therefore be overwritten by the next callback from the link.
        /// </summary>
        private bool canPageAdd_;
        public bool CanPageAdd
        {
            get { return canPageAdd_; }
            set
            {
                // Example: setting CanPageAdd from false to true updates the field and notifies,
                // but the link's own CanPageAdd keeps its old value.
                if (!Object.Equals(canPageAdd_, value))
                {
                    CanPageAddChanged(value);
                }
            }
        }
        public void CanPageAddChanged(bool canPageAdd)
        {
            canPageAdd_ = canPageAdd;
            RaisePropertyChanged("CanPageAdd");
        }

        /// <summary>
        /// Gates PageDeleteCommand, with a local-only setter like CanPageAdd.
        /// </summary>
        private bool canPageDelete_;
        public bool CanPageDelete
        {
            get { return canPageDelete_; }
            set
            {
                if (!Object.Equals(canPageDelete_, value))
                {
                    CanPageDeleteChanged(value);
                }
            }
        }
        public void CanPageDeleteChanged(bool canPageDelete)
        {
            canPageDelete_ = canPageDelete;
            RaisePropertyChanged("CanPageDelete");
        }

        /// <summary>
        /// Gates ZoomOutCommand through CanZoomOutExecute.
        /// </summary>
        private bool canZoomOut_;
        public bool CanZoomOut
        {
            get { return canZoomOut_; }
            set
            {
                if (!Object.Equals(canZoomOut_, value))
                {
                    CanZoomOutChanged(value);
                }
            }
        }
        public void CanZoomOutChanged(bool canZoomOut)
        {
            canZoomOut_ = canZoomOut;
            RaisePropertyChanged("CanZoomOut");
        }

        /// <summary>
        /// Gates ZoomInCommand. The zoom preset commands are not gated by either zoom flag.
        /// </summary>
        private bool canZoomIn_;
        public bool CanZoomIn
        {
            get { return canZoomIn_; }
            set
            {
                if (!Object.Equals(canZoomIn_, value))
                {
                    CanZoomInChanged(value);
                }
            }
        }
        public void CanZoomInChanged(bool canZoomIn)
        {
            canZoomIn_ = canZoomIn;
            RaisePropertyChanged("CanZoomIn");
        }

        /// <summary>
        /// Gates GotoPreviousPageCommand.
        /// </summary>
        private bool canGotoPreviousPage_;
        public bool CanGotoPreviousPage
        {
            get { return canGotoPreviousPage_; }
            set
            {
                if (!Object.Equals(canGotoPreviousPage_, value))
                {
                    CanGotoPreviousPageChanged(value);
                }
            }
        }
        public void CanGotoPreviousPageChanged(bool canGotoPreviousPage)
        {
            canGotoPreviousPage_ = canGotoPreviousPage;
            RaisePropertyChanged("CanGotoPreviousPage");
        }

        /// <summary>
        /// Gates GotoNextPageCommand. Both page-navigation flags come from the link at construction
        /// and through their callbacks.
        /// </summary>
        private bool canGotoNextPage_;
        public bool CanGotoNextPage
        {
            get { return canGotoNextPage_; }
            set
            {
                if (!Object.Equals(canGotoNextPage_, value))
                {
                    CanGotoNextPageChanged(value);
                }
            }
        }
        public void CanGotoNextPageChanged(bool canGotoNextPage)
        {
            canGotoNextPage_ = canGotoNextPage;
            RaisePropertyChanged("CanGotoNextPage");
        }

        /// <summary>
        /// Gates AutoArrangeSlotsCommand.
        /// </summary>
        private bool canAutoArrangeSlots_;
        public bool CanAutoArrangeSlots
        {
            get { return canAutoArrangeSlots_; }
            set
            {
                if (!Object.Equals(canAutoArrangeSlots_, value))
                {
                    CanAutoArrangeSlotsChanged(value);
                }
            }
        }
        public void CanAutoArrangeSlotsChanged(bool canAutoArrangeSlots)
        {
            canAutoArrangeSlots_ = canAutoArrangeSlots;
            RaisePropertyChanged("CanAutoArrangeSlots");
        }

        /// <summary>
        /// The only flag in this group whose setter also writes to the link, so a change made from
        /// the view reaches link.CanDeleteThumbnail.
        /// </summary>
        private bool canDeleteThumbnail_;
        public bool CanDeleteThumbnail
        {
            get { return canDeleteThumbnail_; }
            set
            {
                if (!Object.Equals(canDeleteThumbnail_, value))
                {
                    CanDeleteThumbnailChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.CanDeleteThumbnail = value; }
                }
            }
        }
        public void CanDeleteThumbnailChanged(bool canDeleteThumbnail)
        {
            canDeleteThumbnail_ = canDeleteThumbnail;
            RaisePropertyChanged("CanDeleteThumbnail");
        }

        /// <summary>
        /// Read-only Visibility for the thumbnail context menu; only its callback or a direct
        /// ...Changed call changes it.
        /// </summary>
        public Visibility IsVisibleThumbnailContextMenu { get { return isVisibleThumbnailContextMenu_; } }
        public void IsVisibleThumbnailContextMenuChanged(Visibility isVisibleThumbnailContextMenu)
        {
            isVisibleThumbnailContextMenu_ = isVisibleThumbnailContextMenu;
            RaisePropertyChanged("IsVisibleThumbnailContextMenu");
        }

        /// <summary>
        /// The three alignment flags gate their alignment commands, and all three setters stay
        /// local.
        /// </summary>
        private bool canAlignSlotCenter_;
        public bool CanAlignSlotCenter
        {
            get { return canAlignSlotCenter_; }
            set
            {
                if (!Object.Equals(canAlignSlotCenter_, value))
                {
                    CanAlignSlotCenterChanged(value);
                }
            }
        }
        public void CanAlignSlotCenterChanged(bool canAlignSlotCenter)
        {
            canAlignSlotCenter_ = canAlignSlotCenter;
            RaisePropertyChanged("CanAlignSlotCenter");
        }

        /// <summary>
        /// Gates AlignSlotHorizontalCenterCommand.
        /// </summary>
        private bool canAlignSlotHorizontalCenter_;
        public bool CanAlignSlotHorizontalCenter
        {
            get { return canAlignSlotHorizontalCenter_; }
            set
            {
                if (!Object.Equals(canAlignSlotHorizontalCenter_, value))
                {
                    CanAlignSlotHorizontalCenterChanged(value);
                }
            }
        }
        public void CanAlignSlotHorizontalCenterChanged(bool canAlignSlotHorizontalCenter)
        {
            canAlignSlotHorizontalCenter_ = canAlignSlotHorizontalCenter;
            RaisePropertyChanged("CanAlignSlotHorizontalCenter");
        }

        /// <summary>
        /// Gates AlignSlotVerticalCenterCommand.
        /// </summary>
        private bool canAlignSlotVerticalCenter_;
        public bool CanAlignSlotVerticalCenter
        {
            get { return canAlignSlotVerticalCenter_; }
            set
            {
                if (!Object.Equals(canAlignSlotVerticalCenter_, value))
                {
                    CanAlignSlotVerticalCenterChanged(value);
                }
            }
        }
        public void CanAlignSlotVerticalCenterChanged(bool canAlignSlotVerticalCenter)
        {
            canAlignSlotVerticalCenter_ = canAlignSlotVerticalCenter;
            RaisePropertyChanged("CanAlignSlotVerticalCenter");
        }

        /// <summary>
        /// The undo and redo flags gate UndoActionCommand and RedoActionCommand. Both come from the
        /// link and are not sent back when set here.
        /// </summary>
        private bool canUndoAction_;
        public bool CanUndoAction
        {
            get { return canUndoAction_; }
            set
            {
                if (!Object.Equals(canUndoAction_, value))
                {
                    CanUndoActionChanged(value);
                }
            }
        }
        public void CanUndoActionChanged(bool canUndoAction)
        {
            canUndoAction_ = canUndoAction;
            RaisePropertyChanged("CanUndoAction");
        }

        /// <summary>
        /// Redo counterpart of the flag above; it gates RedoActionCommand.
        /// </summary>
        private bool canRedoAction_;
        public bool CanRedoAction
        {
            get { return canRedoAction_; }
            set
            {
                if (!Object.Equals(canRedoAction_, value))
                {
                    CanRedoActionChanged(value);
                }
            }
        }
        public void CanRedoActionChanged(bool canRedoAction)
        {
            canRedoAction_ = canRedoAction;
            RaisePropertyChanged("CanRedoAction");
        }

        /// <summary>
        /// The select-all and deselect-all flags gate SelectAllSlotCommand and
        /// DeselectAllSlotCommand.
        /// </summary>
        private bool canSelectAllSlot_;
        public bool CanSelectAllSlot
        {
            get { return canSelectAllSlot_; }
            set
            {
                if (!Object.Equals(canSelectAllSlot_, value))
                {
                    CanSelectAllSlotChanged(value);
                }
            }
        }
        public void CanSelectAllSlotChanged(bool canSelectAllSlot)
        {
            canSelectAllSlot_ = canSelectAllSlot;
            RaisePropertyChanged("CanSelectAllSlot");
        }

        /// <summary>
        /// Gates DeselectAllSlotCommand and is set independently of CanSelectAllSlot.
        /// </summary>
        private bool canDeselectAllSlot_;
        public bool CanDeselectAllSlot
        {
            get { return canDeselectAllSlot_; }
            set
            {
                if (!Object.Equals(canDeselectAllSlot_, value))
                {
                    CanDeselectAllSlotChanged(value);
                }
            }
        }
        public void CanDeselectAllSlotChanged(bool canDeselectAllSlot)
        {
            canDeselectAllSlot_ = canDeselectAllSlot;
            RaisePropertyChanged("CanDeselectAllSlot");
        }

        /// <summary>
        /// Cursor kind as an int from the link. The numbers are the link's own codes and are not
        /// mapped to an enum here, unlike CurrentLayout and Orientation.
        /// </summary>
        private int mouseCursorType_;
        public int MouseCursorType
        {
            get { return mouseCursorType_; }
            set
            {
                // The view may set it, and the new code is then forwarded to link.MouseCursorType.
                if (!Object.Equals(mouseCursorType_, value))
                {
                    MouseCursorTypeChanged(value);
                    var link = MainWindowLink;
                    if (link != null) { link.MouseCursorType = value; }
                }
            }
        }
        public void MouseCursorTypeChanged(int mouseCursorType)
        {
            mouseCursorType_ = mouseCursorType;
            RaisePropertyChanged("MouseCursorType");
        }

        /// <summary>
        /// Each relay command has a backing field that is null until the property is first read and
        /// an execute method that calls one link method. Gated commands also have a can-execute
        /// method that returns a cached flag.
        /// </summary>
        private RelayCommand showPrintSettingsCommand_;
        public RelayCommand ShowPrintSettingsCommand
        {
            // The ?? assignment creates the command on first access and returns the same instance
            // afterward. A property that is never read leaves its field null, which Dispose checks
            // before disposing.
            get { return showPrintSettingsCommand_ ?? (showPrintSettingsCommand_ = new RelayCommand(ShowPrintSettingsExecute)); }
        }
        /// <summary>
        /// Virtual, as are the next five execute methods, so a derived class can add work around
        /// the link call or replace it. The execute methods after those are not virtual.
        /// </summary>
        protected virtual void ShowPrintSettingsExecute(Object param)
        {
            // The parameter is ignored. Once Dispose has cleared Link, MainWindowLink is null and
            // the null-conditional call turns the command into a no-op.
            MainWindowLink?.ShowPrintSettings();
        }

        private RelayCommand startPrintCommand_;
        public RelayCommand StartPrintCommand
        {
            // No can-execute method is passed, so IsPrintEnable is not consulted by this command.
            get { return startPrintCommand_ ?? (startPrintCommand_ = new RelayCommand(StartPrintExecute)); }
        }
        protected virtual void StartPrintExecute(Object param)
        {
            MainWindowLink?.StartPrint();
        }

        private RelayCommand updatePaperInfoCommand_;
        public RelayCommand UpdatePaperInfoCommand
        {
            get { return updatePaperInfoCommand_ ?? (updatePaperInfoCommand_ = new RelayCommand(UpdatePaperInfoExecute)); }
        }
        /// <summary>
        /// A virtual hook around the link's UpdatePaperInfo call; the command parameter is not
        /// passed on.
        /// </summary>
        protected virtual void UpdatePaperInfoExecute(Object param)
        {
            MainWindowLink?.UpdatePaperInfo();
        }

        private RelayCommand systemDidChangeMonitorProfileCommand_;
        public RelayCommand SystemDidChangeMonitorProfileCommand
        {
            get { return systemDidChangeMonitorProfileCommand_ ?? (systemDidChangeMonitorProfileCommand_ = new RelayCommand(SystemDidChangeMonitorProfileExecute)); }
        }
        /// <summary>
        /// Lets a derived class respond to a monitor profile change before forwarding it, or
        /// instead of forwarding it. The link call carries no data.
        /// </summary>
        protected virtual void SystemDidChangeMonitorProfileExecute(Object param)
        {
            MainWindowLink?.SystemDidChangeMonitorProfile();
        }

        private RelayCommand favoriteSelectChangedCommand_;
        public RelayCommand FavoriteSelectChangedCommand
        {
            get { return favoriteSelectChangedCommand_ ?? (favoriteSelectChangedCommand_ = new RelayCommand(FavoriteSelectChangedExecute)); }
        }
        /// <summary>
        /// No selection is passed with the call. Any current favorite the link holds comes from
        /// earlier writes, such as the CurrentFavorite or CurrentFavoriteIndex setters.
        /// </summary>
        protected virtual void FavoriteSelectChangedExecute(Object param)
        {
            MainWindowLink?.FavoriteSelectChanged();
        }

        private RelayCommand printerSelectionChangedCommand_;
        public RelayCommand PrinterSelectionChangedCommand
        {
            get { return printerSelectionChangedCommand_ ?? (printerSelectionChangedCommand_ = new RelayCommand(PrinterSelectionChangedExecute)); }
        }
        /// <summary>
        /// Likewise passes no printer; the current printer reaches the link only through the
        /// CurrentPrinter setter.
        /// </summary>
        protected virtual void PrinterSelectionChangedExecute(Object param)
        {
            MainWindowLink?.PrinterSelectionChanged();
        }

        private RelayCommand openImageFileCommand_;
        public RelayCommand OpenImageFileCommand
        {
            // CanOpenImageFileExecute is passed as the can-execute method, which ties the
            // command's enabled state to the CanOpenImageFile flag.
            get { return openImageFileCommand_ ?? (openImageFileCommand_ = new RelayCommand(OpenImageFileExecute, CanOpenImageFileExecute)); }
        }
        /// <summary>
        /// Not virtual, like every execute method from here on.
        /// </summary>
        protected void OpenImageFileExecute(Object param)
        {
            MainWindowLink?.OpenImageFile();
        }
        /// <summary>
        /// Returns the cached flag rather than querying the link, so it is as current as the last
        /// CanOpenImageFileChanged call or setter write.
        /// </summary>
        protected bool CanOpenImageFileExecute(Object param)
        {
            return CanOpenImageFile;
        }

        private RelayCommand draggingOverCommand_;
        public RelayCommand DraggingOverCommand
        {
            get { return draggingOverCommand_ ?? (draggingOverCommand_ = new RelayCommand(DraggingOverExecute)); }
        }
        protected void DraggingOverExecute(Object param)
        {
            // The parameter must be a DragEventDataViewModel or null. Null reaches the link as a
            // null drag link; any other type makes the cast throw InvalidCastException before the
            // link is called.
            MainWindowLink?.DraggingOver((GALNENIA.ViewModel.DragEventDataPresentationModelLink)((DragEventDataViewModel)param)?.Link);
        }

        private RelayCommand acceptDropCommand_;
        public RelayCommand AcceptDropCommand
        {
            get { return acceptDropCommand_ ?? (acceptDropCommand_ = new RelayCommand(AcceptDropExecute)); }
        }
        protected void AcceptDropExecute(Object param)
        {
            // Only the drag data's Link crosses to the link side; this class does not keep the
            // DragEventDataViewModel wrapper.
            MainWindowLink?.AcceptDrop((GALNENIA.ViewModel.DragEventDataPresentationModelLink)((DragEventDataViewModel)param)?.Link);
        }

        private RelayCommand contentRenderedCommand_;
        public RelayCommand ContentRenderedCommand
        {
            get { return contentRenderedCommand_ ?? (contentRenderedCommand_ = new RelayCommand(ContentRenderedExecute)); }
        }
        protected void ContentRenderedExecute(Object param)
        {
            MainWindowLink?.ContentRendered();
        }

        private RelayCommand sortByDefaultsCommand_;
        public RelayCommand SortByDefaultsCommand
        {
            // The sort commands are gated by the matching CanSortBy flags, which the link can
            // change through their callbacks.
            get { return sortByDefaultsCommand_ ?? (sortByDefaultsCommand_ = new RelayCommand(SortByDefaultsExecute, CanSortByDefaultsExecute)); }
        }
        protected void SortByDefaultsExecute(Object param)
        {
            MainWindowLink?.SortByDefaults();
        }
        /// <summary>
        /// Returns the cached flag. The parameter is unused, as in every can-execute method here.
        /// </summary>
        protected bool CanSortByDefaultsExecute(Object param)
        {
            return CanSortByDefaults;
        }

        private RelayCommand sortByDateCommand_;
        public RelayCommand SortByDateCommand
        {
            get { return sortByDateCommand_ ?? (sortByDateCommand_ = new RelayCommand(SortByDateExecute, CanSortByDateExecute)); }
        }
        protected void SortByDateExecute(Object param)
        {
            MainWindowLink?.SortByDate();
        }
        protected bool CanSortByDateExecute(Object param)
        {
            return CanSortByDate;
        }

        private RelayCommand sortByNameCommand_;
        public RelayCommand SortByNameCommand
        {
            get { return sortByNameCommand_ ?? (sortByNameCommand_ = new RelayCommand(SortByNameExecute, CanSortByNameExecute)); }
        }
        protected void SortByNameExecute(Object param)
        {
            MainWindowLink?.SortByName();
        }
        protected bool CanSortByNameExecute(Object param)
        {
            return CanSortByName;
        }

        private RelayCommand sortByOrientationCommand_;
        public RelayCommand SortByOrientationCommand
        {
            get { return sortByOrientationCommand_ ?? (sortByOrientationCommand_ = new RelayCommand(SortByOrientationExecute, CanSortByOrientationExecute)); }
        }
        protected void SortByOrientationExecute(Object param)
        {
            MainWindowLink?.SortByOrientation();
        }
        protected bool CanSortByOrientationExecute(Object param)
        {
            return CanSortByOrientation;
        }

        private RelayCommand sortByReversingCommand_;
        public RelayCommand SortByReversingCommand
        {
            get { return sortByReversingCommand_ ?? (sortByReversingCommand_ = new RelayCommand(SortByReversingExecute, CanSortByReversingExecute)); }
        }
        protected void SortByReversingExecute(Object param)
        {
            MainWindowLink?.SortByReversing();
        }
        protected bool CanSortByReversingExecute(Object param)
        {
            return CanSortByReversing;
        }

        private RelayCommand switchThumbnailAreaDeployedCommand_;
        public RelayCommand SwitchThumbnailAreaDeployedCommand
        {
            get { return switchThumbnailAreaDeployedCommand_ ?? (switchThumbnailAreaDeployedCommand_ = new RelayCommand(SwitchThumbnailAreaDeployedExecute)); }
        }
        protected void SwitchThumbnailAreaDeployedExecute(Object param)
        {
            // Asks the link to switch the thumbnail area. IsThumbnailAreaDeployed is not touched
            // here and changes only when the link reports it or the view assigns it.
            MainWindowLink?.SwitchThumbnailAreaDeployed();
        }

        private RelayCommand switchSettingsAreaDeployedCommand_;
        public RelayCommand SwitchSettingsAreaDeployedCommand
        {
            get { return switchSettingsAreaDeployedCommand_ ?? (switchSettingsAreaDeployedCommand_ = new RelayCommand(SwitchSettingsAreaDeployedExecute)); }
        }
        protected void SwitchSettingsAreaDeployedExecute(Object param)
        {
            // Same for the settings area: IsSettingsAreaDeployed is left to the link's callback.
            MainWindowLink?.SwitchSettingsAreaDeployed();
        }

        private RelayCommand showInstructionsCommand_;
        public RelayCommand ShowInstructionsCommand
        {
            get { return showInstructionsCommand_ ?? (showInstructionsCommand_ = new RelayCommand(ShowInstructionsExecute)); }
        }
        protected void ShowInstructionsExecute(Object param)
        {
            MainWindowLink?.ShowInstructions();
        }

        private RelayCommand showPrivacyPolicyCommand_;
        public RelayCommand ShowPrivacyPolicyCommand
        {
            get { return showPrivacyPolicyCommand_ ?? (showPrivacyPolicyCommand_ = new RelayCommand(ShowPrivacyPolicyExecute)); }
        }
        protected void ShowPrivacyPolicyExecute(Object param)
        {
            // Calls the link's ShowPrivacyPolicy, a different entry point from the
            // OpenPrivacyPolicyWindow used by OpenPrivacyPolicyWindowCommand.
            MainWindowLink?.ShowPrivacyPolicy();
        }

        private RelayCommand copySlotCommand_;
        public RelayCommand CopySlotCommand
        {
            // The slot commands from here to CreateImageSlotCommand are gated by the read-only
            // slot flags, which only the link callbacks change.
            get { return copySlotCommand_ ?? (copySlotCommand_ = new RelayCommand(CopySlotExecute, CanCopySlotExecute)); }
        }
        protected void CopySlotExecute(Object param)
        {
            MainWindowLink?.CopySlot();
        }
        protected bool CanCopySlotExecute(Object param)
        {
            return CanCopySlot;
        }

        private RelayCommand pasteSlotCommand_;
        public RelayCommand PasteSlotCommand
        {
            get { return pasteSlotCommand_ ?? (pasteSlotCommand_ = new RelayCommand(PasteSlotExecute, CanPasteSlotExecute)); }
        }
        protected void PasteSlotExecute(Object param)
        {
            MainWindowLink?.PasteSlot();
        }
        protected bool CanPasteSlotExecute(Object param)
        {
            return CanPasteSlot;
        }

        private RelayCommand deleteSlotCommand_;
        public RelayCommand DeleteSlotCommand
        {
            get { return deleteSlotCommand_ ?? (deleteSlotCommand_ = new RelayCommand(DeleteSlotExecute, CanDeleteSlotExecute)); }
        }
        protected void DeleteSlotExecute(Object param)
        {
            // Deletes through the link. CanDeleteSlot, which gated this call, changes afterward
            // only if the link raises its callback.
            MainWindowLink?.DeleteSlot();
        }
        protected bool CanDeleteSlotExecute(Object param)
        {
            return CanDeleteSlot;
        }

        private RelayCommand rotateSlotRightCommand_;
        public RelayCommand RotateSlotRightCommand
        {
            get { return rotateSlotRightCommand_ ?? (rotateSlotRightCommand_ = new RelayCommand(RotateSlotRightExecute, CanRotateSlotRightExecute)); }
        }
        protected void RotateSlotRightExecute(Object param)
        {
            MainWindowLink?.RotateSlotRight();
        }
        protected bool CanRotateSlotRightExecute(Object param)
        {
            return CanRotateSlotRight;
        }

        private RelayCommand rotateSlotLeftCommand_;
        public RelayCommand RotateSlotLeftCommand
        {
            get { return rotateSlotLeftCommand_ ?? (rotateSlotLeftCommand_ = new RelayCommand(RotateSlotLeftExecute, CanRotateSlotLeftExecute)); }
        }
        protected void RotateSlotLeftExecute(Object param)
        {
            MainWindowLink?.RotateSlotLeft();
        }
        protected bool CanRotateSlotLeftExecute(Object param)
        {
            return CanRotateSlotLeft;
        }

        private RelayCommand bingToFrontCommand_;
        public RelayCommand BingToFrontCommand
        {
            get { return bingToFrontCommand_ ?? (bingToFrontCommand_ = new RelayCommand(BingToFrontExecute, CanBingToFrontExecute)); }
        }
        protected void BingToFrontExecute(Object param)
        {
            MainWindowLink?.BingToFront();
        }
        protected bool CanBingToFrontExecute(Object param)
        {
            return CanBingToFront;
        }

        private RelayCommand sendToBackCommand_;
        public RelayCommand SendToBackCommand
        {
            get { return sendToBackCommand_ ?? (sendToBackCommand_ = new RelayCommand(SendToBackExecute, CanSendToBackExecute)); }
        }
        protected void SendToBackExecute(Object param)
        {
            MainWindowLink?.SendToBack();
        }
        protected bool CanSendToBackExecute(Object param)
        {
            return CanSendToBack;
        }

        private RelayCommand createImageSlotCommand_;
        public RelayCommand CreateImageSlotCommand
        {
            get { return createImageSlotCommand_ ?? (createImageSlotCommand_ = new RelayCommand(CreateImageSlotExecute, CanCreateImageSlotExecute)); }
        }
        protected void CreateImageSlotExecute(Object param)
        {
            MainWindowLink?.CreateImageSlot();
        }
        protected bool CanCreateImageSlotExecute(Object param)
        {
            return CanCreateImageSlot;
        }

        private RelayCommand draggingOverImageFileCommand_;
        public RelayCommand DraggingOverImageFileCommand
        {
            get { return draggingOverImageFileCommand_ ?? (draggingOverImageFileCommand_ = new RelayCommand(DraggingOverImageFileExecute)); }
        }
        protected void DraggingOverImageFileExecute(Object param)
        {
            // Uses the same unwrapping as DraggingOverExecute but calls the link's image-file
            // entry point.
            MainWindowLink?.DraggingOverImageFile((GALNENIA.ViewModel.DragEventDataPresentationModelLink)((DragEventDataViewModel)param)?.Link);
        }

        private RelayCommand acceptDropImageFileCommand_;
        public RelayCommand AcceptDropImageFileCommand
        {
            get { return acceptDropImageFileCommand_ ?? (acceptDropImageFileCommand_ = new RelayCommand(AcceptDropImageFileExecute)); }
        }
        protected void AcceptDropImageFileExecute(Object param)
        {
            MainWindowLink?.AcceptDropImageFile((GALNENIA.ViewModel.DragEventDataPresentationModelLink)((DragEventDataViewModel)param)?.Link);
        }

        private RelayCommand pageAddCommand_;
        public RelayCommand PageAddCommand
        {
            // The page commands are gated by CanPageAdd and CanPageDelete, whose setters are
            // local, so a change made from the view alters what these commands allow without the
            // link knowing.
            get { return pageAddCommand_ ?? (pageAddCommand_ = new RelayCommand(PageAddExecute, CanPageAddExecute)); }
        }
        protected void PageAddExecute(Object param)
        {
            MainWindowLink?.PageAdd();
        }
        protected bool CanPageAddExecute(Object param)
        {
            return CanPageAdd;
        }

        private RelayCommand pageDeleteCommand_;
        public RelayCommand PageDeleteCommand
        {
            get { return pageDeleteCommand_ ?? (pageDeleteCommand_ = new RelayCommand(PageDeleteExecute, CanPageDeleteExecute)); }
        }
        protected void PageDeleteExecute(Object param)
        {
            MainWindowLink?.PageDelete();
        }
        protected bool CanPageDeleteExecute(Object param)
        {
            return CanPageDelete;
        }

        private RelayCommand zoomOutCommand_;
        public RelayCommand ZoomOutCommand
        {
            get { return zoomOutCommand_ ?? (zoomOutCommand_ = new RelayCommand(ZoomOutExecute, CanZoomOutExecute)); }
        }
        protected void ZoomOutExecute(Object param)
        {
            MainWindowLink?.ZoomOut();
        }
        protected bool CanZoomOutExecute(Object param)
        {
            return CanZoomOut;
        }

        private RelayCommand zoomInCommand_;
        public RelayCommand ZoomInCommand
        {
            get { return zoomInCommand_ ?? (zoomInCommand_ = new RelayCommand(ZoomInExecute, CanZoomInExecute)); }
        }
        protected void ZoomInExecute(Object param)
        {
            MainWindowLink?.ZoomIn();
        }
        protected bool CanZoomInExecute(Object param)
        {
            return CanZoomIn;
        }

        private RelayCommand gotoPreviousPageCommand_;
        public RelayCommand GotoPreviousPageCommand
        {
            get { return gotoPreviousPageCommand_ ?? (gotoPreviousPageCommand_ = new RelayCommand(GotoPreviousPageExecute, CanGotoPreviousPageExecute)); }
        }
        protected void GotoPreviousPageExecute(Object param)
        {
            MainWindowLink?.GotoPreviousPage();
        }
        protected bool CanGotoPreviousPageExecute(Object param)
        {
            return CanGotoPreviousPage;
        }

        private RelayCommand gotoNextPageCommand_;
        public RelayCommand GotoNextPageCommand
        {
            get { return gotoNextPageCommand_ ?? (gotoNextPageCommand_ = new RelayCommand(GotoNextPageExecute, CanGotoNextPageExecute)); }
        }
        protected void GotoNextPageExecute(Object param)
        {
            MainWindowLink?.GotoNextPage();
        }
        protected bool CanGotoNextPageExecute(Object param)
        {
            return CanGotoNextPage;
        }

        private RelayCommand autoArrangeSlotsCommand_;
        public RelayCommand AutoArrangeSlotsCommand
        {
            get { return autoArrangeSlotsCommand_ ?? (autoArrangeSlotsCommand_ = new RelayCommand(AutoArrangeSlotsExecute, CanAutoArrangeSlotsExecute)); }
        }
        protected void AutoArrangeSlotsExecute(Object param)
        {
            MainWindowLink?.AutoArrangeSlots();
        }
        protected bool CanAutoArrangeSlotsExecute(Object param)
        {
            return CanAutoArrangeSlots;
        }

        private RelayCommand setZoomPresetWidthFitCommand_;
        public RelayCommand SetZoomPresetWidthFitCommand
        {
            // The zoom preset commands are ungated. Each calls one fixed link method and ignores
            // its parameter, so the preset is chosen by which command is bound, not by a command
            // argument.
            get { return setZoomPresetWidthFitCommand_ ?? (setZoomPresetWidthFitCommand_ = new RelayCommand(SetZoomPresetWidthFitExecute)); }
        }
        protected void SetZoomPresetWidthFitExecute(Object param)
        {
            MainWindowLink?.SetZoomPresetWidthFit();
        }

        private RelayCommand setZoomPresetAllDisplayCommand_;
        public RelayCommand SetZoomPresetAllDisplayCommand
        {
            get { return setZoomPresetAllDisplayCommand_ ?? (setZoomPresetAllDisplayCommand_ = new RelayCommand(SetZoomPresetAllDisplayExecute)); }
        }
        protected void SetZoomPresetAllDisplayExecute(Object param)
        {
            MainWindowLink?.SetZoomPresetAllDisplay();
        }

        private RelayCommand setZoomPreset400Command_;
        public RelayCommand SetZoomPreset400Command
        {
            get { return setZoomPreset400Command_ ?? (setZoomPreset400Command_ = new RelayCommand(SetZoomPreset400Execute)); }
        }
        protected void SetZoomPreset400Execute(Object param)
        {
            MainWindowLink?.SetZoomPreset400();
        }

        private RelayCommand setZoomPreset200Command_;
        public RelayCommand SetZoomPreset200Command
        {
            get { return setZoomPreset200Command_ ?? (setZoomPreset200Command_ = new RelayCommand(SetZoomPreset200Execute)); }
        }
        protected void SetZoomPreset200Execute(Object param)
        {
            MainWindowLink?.SetZoomPreset200();
        }

        private RelayCommand setZoomPreset100Command_;
        public RelayCommand SetZoomPreset100Command
        {
            get { return setZoomPreset100Command_ ?? (setZoomPreset100Command_ = new RelayCommand(SetZoomPreset100Execute)); }
        }
        protected void SetZoomPreset100Execute(Object param)
        {
            MainWindowLink?.SetZoomPreset100();
        }

        private RelayCommand setZoomPreset75Command_;
        public RelayCommand SetZoomPreset75Command
        {
            get { return setZoomPreset75Command_ ?? (setZoomPreset75Command_ = new RelayCommand(SetZoomPreset75Execute)); }
        }
        protected void SetZoomPreset75Execute(Object param)
        {
            MainWindowLink?.SetZoomPreset75();
        }

        private RelayCommand setZoomPreset50Command_;
        public RelayCommand SetZoomPreset50Command
        {
            get { return setZoomPreset50Command_ ?? (setZoomPreset50Command_ = new RelayCommand(SetZoomPreset50Execute)); }
        }
        protected void SetZoomPreset50Execute(Object param)
        {
            MainWindowLink?.SetZoomPreset50();
        }

        private RelayCommand setZoomPreset25Command_;
        public RelayCommand SetZoomPreset25Command
        {
            get { return setZoomPreset25Command_ ?? (setZoomPreset25Command_ = new RelayCommand(SetZoomPreset25Execute)); }
        }
        protected void SetZoomPreset25Execute(Object param)
        {
            MainWindowLink?.SetZoomPreset25();
        }

        private RelayCommand deleteThumbnailCommand_;
        public RelayCommand DeleteThumbnailCommand
        {
            // Gated by CanDeleteThumbnail, the one flag in the local-setter group that is also
            // written to the link.
            get { return deleteThumbnailCommand_ ?? (deleteThumbnailCommand_ = new RelayCommand(DeleteThumbnailExecute, CanDeleteThumbnailExecute)); }
        }
        protected void DeleteThumbnailExecute(Object param)
        {
            MainWindowLink?.DeleteThumbnail();
        }
        protected bool CanDeleteThumbnailExecute(Object param)
        {
            return CanDeleteThumbnail;
        }

        private RelayCommand alignSlotCenterCommand_;
        public RelayCommand AlignSlotCenterCommand
        {
            get { return alignSlotCenterCommand_ ?? (alignSlotCenterCommand_ = new RelayCommand(AlignSlotCenterExecute, CanAlignSlotCenterExecute)); }
        }
        protected void AlignSlotCenterExecute(Object param)
        {
            MainWindowLink?.AlignSlotCenter();
        }
        protected bool CanAlignSlotCenterExecute(Object param)
        {
            return CanAlignSlotCenter;
        }

        private RelayCommand alignSlotVerticalCenterCommand_;
        public RelayCommand AlignSlotVerticalCenterCommand
        {
            get { return alignSlotVerticalCenterCommand_ ?? (alignSlotVerticalCenterCommand_ = new RelayCommand(AlignSlotVerticalCenterExecute, CanAlignSlotVerticalCenterExecute)); }
        }
        protected void AlignSlotVerticalCenterExecute(Object param)
        {
            MainWindowLink?.AlignSlotVerticalCenter();
        }
        protected bool CanAlignSlotVerticalCenterExecute(Object param)
        {
            return CanAlignSlotVerticalCenter;
        }

        private RelayCommand alignSlotHorizontalCenterCommand_;
        public RelayCommand AlignSlotHorizontalCenterCommand
        {
            get { return alignSlotHorizontalCenterCommand_ ?? (alignSlotHorizontalCenterCommand_ = new RelayCommand(AlignSlotHorizontalCenterExecute, CanAlignSlotHorizontalCenterExecute)); }
        }
        protected void AlignSlotHorizontalCenterExecute(Object param)
        {
            MainWindowLink?.AlignSlotHorizontalCenter();
        }
        protected bool CanAlignSlotHorizontalCenterExecute(Object param)
        {
            return CanAlignSlotHorizontalCenter;
        }

        private RelayCommand undoActionCommand_;
        public RelayCommand UndoActionCommand
        {
            get { return undoActionCommand_ ?? (undoActionCommand_ = new RelayCommand(UndoActionExecute, CanUndoActionExecute)); }
        }
        protected void UndoActionExecute(Object param)
        {
            MainWindowLink?.UndoAction();
        }
        protected bool CanUndoActionExecute(Object param)
        {
            return CanUndoAction;
        }

        private RelayCommand redoActionCommand_;
        public RelayCommand RedoActionCommand
        {
            get { return redoActionCommand_ ?? (redoActionCommand_ = new RelayCommand(RedoActionExecute, CanRedoActionExecute)); }
        }
        protected void RedoActionExecute(Object param)
        {
            MainWindowLink?.RedoAction();
        }
        protected bool CanRedoActionExecute(Object param)
        {
            return CanRedoAction;
        }

        private RelayCommand selectAllSlotCommand_;
        public RelayCommand SelectAllSlotCommand
        {
            get { return selectAllSlotCommand_ ?? (selectAllSlotCommand_ = new RelayCommand(SelectAllSlotExecute, CanSelectAllSlotExecute)); }
        }
        protected void SelectAllSlotExecute(Object param)
        {
            MainWindowLink?.SelectAllSlot();
        }
        protected bool CanSelectAllSlotExecute(Object param)
        {
            return CanSelectAllSlot;
        }

        private RelayCommand deselectAllSlotCommand_;
        public RelayCommand DeselectAllSlotCommand
        {
            get { return deselectAllSlotCommand_ ?? (deselectAllSlotCommand_ = new RelayCommand(DeselectAllSlotExecute, CanDeselectAllSlotExecute)); }
        }
        protected void DeselectAllSlotExecute(Object param)
        {
            MainWindowLink?.DeselectAllSlot();
        }
        protected bool CanDeselectAllSlotExecute(Object param)
        {
            return CanDeselectAllSlot;
        }

        private RelayCommand openPrinterStatusWindowCommand_;
        public RelayCommand OpenPrinterStatusWindowCommand
        {
            // The window-opening commands are ungated and only call the link. The matching window
            // properties change when the link raises their callbacks.
            get { return openPrinterStatusWindowCommand_ ?? (openPrinterStatusWindowCommand_ = new RelayCommand(OpenPrinterStatusWindowExecute)); }
        }
        protected void OpenPrinterStatusWindowExecute(Object param)
        {
            MainWindowLink?.OpenPrinterStatusWindow();
        }

        private RelayCommand openPrinterSearchWindowCommand_;
        public RelayCommand OpenPrinterSearchWindowCommand
        {
            get { return openPrinterSearchWindowCommand_ ?? (openPrinterSearchWindowCommand_ = new RelayCommand(OpenPrinterSearchWindowExecute)); }
        }
        protected void OpenPrinterSearchWindowExecute(Object param)
        {
            MainWindowLink?.OpenPrinterSearchWindow();
        }

        private RelayCommand openPrinterRemoveWindowCommand_;
        public RelayCommand OpenPrinterRemoveWindowCommand
        {
            get { return openPrinterRemoveWindowCommand_ ?? (openPrinterRemoveWindowCommand_ = new RelayCommand(OpenPrinterRemoveWindowExecute)); }
        }
        protected void OpenPrinterRemoveWindowExecute(Object param)
        {
            MainWindowLink?.OpenPrinterRemoveWindow();
        }

        private RelayCommand openOtherSettingsWindowCommand_;
        public RelayCommand OpenOtherSettingsWindowCommand
        {
            get { return openOtherSettingsWindowCommand_ ?? (openOtherSettingsWindowCommand_ = new RelayCommand(OpenOtherSettingsWindowExecute)); }
        }
        protected void OpenOtherSettingsWindowExecute(Object param)
        {
            MainWindowLink?.OpenOtherSettingsWindow();
        }

        private RelayCommand openFavoriteRegisterWindowCommand_;
        public RelayCommand OpenFavoriteRegisterWindowCommand
        {
            get { return openFavoriteRegisterWindowCommand_ ?? (openFavoriteRegisterWindowCommand_ = new RelayCommand(OpenFavoriteRegisterWindowExecute)); }
        }
        protected void OpenFavoriteRegisterWindowExecute(Object param)
        {
            MainWindowLink?.OpenFavoriteRegisterWindow();
        }

        private RelayCommand openPrintConfirmWindowCommand_;
        public RelayCommand OpenPrintConfirmWindowCommand
        {
            get { return openPrintConfirmWindowCommand_ ?? (openPrintConfirmWindowCommand_ = new RelayCommand(OpenPrintConfirmWindowExecute)); }
        }
        protected void OpenPrintConfirmWindowExecute(Object param)
        {
            MainWindowLink?.OpenPrintConfirmWindow();
        }

        private RelayCommand openPrintHistoryWindowCommand_;
        public RelayCommand OpenPrintHistoryWindowCommand
        {
            get { return openPrintHistoryWindowCommand_ ?? (openPrintHistoryWindowCommand_ = new RelayCommand(OpenPrintHistoryWindowExecute)); }
        }
        protected void OpenPrintHistoryWindowExecute(Object param)
        {
            MainWindowLink?.OpenPrintHistoryWindow();
        }

        private RelayCommand openPrintProgressWindowCommand_;
        public RelayCommand OpenPrintProgressWindowCommand
        {
            get { return openPrintProgressWindowCommand_ ?? (openPrintProgressWindowCommand_ = new RelayCommand(OpenPrintProgressWindowExecute)); }
        }
        protected void OpenPrintProgressWindowExecute(Object param)
        {
            MainWindowLink?.OpenPrintProgressWindow();
        }

        private RelayCommand openPrivacyPolicyWindowCommand_;
        public RelayCommand OpenPrivacyPolicyWindowCommand
        {
            get { return openPrivacyPolicyWindowCommand_ ?? (openPrivacyPolicyWindowCommand_ = new RelayCommand(OpenPrivacyPolicyWindowExecute)); }
        }
        protected void OpenPrivacyPolicyWindowExecute(Object param)
        {
            // Last of the open commands; like the others, it assigns no window property itself.
            MainWindowLink?.OpenPrivacyPolicyWindow();
        }


        /// <summary>
        /// Typed view of the base Link property. The cast returns null when Link is null, as after
        /// Dispose, and throws if Link holds another link type.
        /// </summary>
        private GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink MainWindowLink
        {
            get { return (GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)Link; }
        }
        /// <summary>
        /// Wraps the presentation-model handle in a new link object and binds this instance to it;
        /// ConstructedCallback is the caller shown here.
        /// </summary>
        public MainWindowViewModelBase(IntPtr presentationModel)
        {
            Initialize(new GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink(presentationModel));
        }

        /// <summary>
        /// Runs once, from the constructor, before any binding can read the instance.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink link)
        {
            // Link must be set first, because the next line writes CallbackData through it.
            Link = link;
            // AllocCallbackData ties this instance to the link. The static ViewModelFrom later
            // passes link.CallbackData to ObjectViewModel.ViewModelFrom to find it again.
            Link.CallbackData = AllocCallbackData(this, link);

            // The property fields are copied straight from the link rather than through their
            // setters, so seeding raises no PropertyChanged and writes nothing back to the link.
            printMode_ = link.PrintMode;
            // Child wrappers are looked up with the same helpers the change callbacks use, so
            // construction and later updates resolve children the same way.
            basicSettingsPanelUserControlViewModel_ = BasicSettingsPanelUserControlViewModelBase.ViewModelFrom(link.BasicSettingsPanelUserControlViewModel);
            colorSettingsPanelUserControlViewModel_ = ColorSettingsPanelUserControlViewModel.ViewModelFrom(link.ColorSettingsPanelUserControlViewModel);
            layoutSettingsArea_ = LayoutSettingsAreaViewModelBase.ViewModelFrom(link.LayoutSettingsArea);
            toolBarArea_ = ToolBarAreaViewModelBase.ViewModelFrom(link.ToolBarArea);
            thumbnailArea_ = ThumbnailAreaViewModelBase.ViewModelFrom(link.ThumbnailArea);
            previewArea_ = PreviewAreaViewModelBase.ViewModelFrom(link.PreviewArea);
            numberOfCopy_ = link.NumberOfCopy;
            // Collections are converted whole with ViewModelsFrom, the counterpart of the
            // LinksFrom calls in the setters.
            types_ = TypeInfoViewModelBase.ViewModelsFrom(link.Types);
            currentType_ = TypeInfoViewModelBase.ViewModelFrom(link.CurrentType);
            favoriteItems_ = FavoriteInfoViewModel.ViewModelsFrom(link.FavoriteItems);
            currentFavorite_ = FavoriteInfoViewModel.ViewModelFrom(link.CurrentFavorite);
            currentFavoriteIndex_ = link.CurrentFavoriteIndex;
            currentPrinter_ = PrinterInfoViewModelBase.ViewModelFrom(link.CurrentPrinter);
            registeredPrinterItems_ = PrinterInfoViewModelBase.ViewModelsFrom(link.RegisteredPrinterItems);
            printerStatusWindow_ = PrinterStatusWindowViewModelBase.ViewModelFrom(link.PrinterStatusWindow);
            printerSearchWindow_ = PrinterSearchWindowViewModelBase.ViewModelFrom(link.PrinterSearchWindow);
            printerRemoveWindow_ = PrinterRemoveWindowViewModelBase.ViewModelFrom(link.PrinterRemoveWindow);
            canOpenImageFile_ = link.CanOpenImageFile;
            otherSettingsWindow_ = OtherSettingsWindowViewModelBase.ViewModelFrom(link.OtherSettingsWindow);
            canSortByDefaults_ = link.CanSortByDefaults;
            canSortByDate_ = link.CanSortByDate;
            canSortByName_ = link.CanSortByName;
            canSortByOrientation_ = link.CanSortByOrientation;
            canSortByReversing_ = link.CanSortByReversing;
            favoriteRegisterWindow_ = FavoriteRegisterWindowViewModelBase.ViewModelFrom(link.FavoriteRegisterWindow);
            // The link stores layout and orientation as ints, and these casts accept any integer,
            // whether it names a member or not.
            currentLayout_ = (WindowLayout)link.CurrentLayout;
            orientation_ = (DisplayOrientation)link.Orientation;
            isFavoriteAreaExpanded_ = link.IsFavoriteAreaExpanded;
            isThumbnailAreaDeployed_ = link.IsThumbnailAreaDeployed;
            isSettingsAreaDeployed_ = link.IsSettingsAreaDeployed;
            printConfirmWindow_ = PrintConfirmWindowViewModelBase.ViewModelFrom(link.PrintConfirmWindow);
            printHistoryWindow_ = PrintHistoryWindowViewModelBase.ViewModelFrom(link.PrintHistoryWindow);
            printProgressWindow_ = PrintProgressWindowViewModelBase.ViewModelFrom(link.PrintProgressWindow);
            privacyPolicyWindow_ = PrivacyPolicyWindowViewModelBase.ViewModelFrom(link.PrivacyPolicyWindow);
            // Replaces the Collapsed initializers with the link's values.
            isVisiblePrivacyPolicy_ = link.IsVisiblePrivacyPolicy;
            isVisiblePrivacyPolicyMenuItem_ = link.IsVisiblePrivacyPolicyMenuItem;
            canPasteSlot_ = link.CanPasteSlot;
            canCopySlot_ = link.CanCopySlot;
            canCreateImageSlot_ = link.CanCreateImageSlot;
            canDeleteSlot_ = link.CanDeleteSlot;
            canRotateSlotRight_ = link.CanRotateSlotRight;
            canRotateSlotLeft_ = link.CanRotateSlotLeft;
            canBingToFront_ = link.CanBingToFront;
            canSendToBack_ = link.CanSendToBack;
            isPrintEnable_ = link.IsPrintEnable;
            // Seeded from the link even though the setters of these flags never write back to it.
            canPageAdd_ = link.CanPageAdd;
            canPageDelete_ = link.CanPageDelete;
            canZoomOut_ = link.CanZoomOut;
            canZoomIn_ = link.CanZoomIn;
            canGotoPreviousPage_ = link.CanGotoPreviousPage;
            canGotoNextPage_ = link.CanGotoNextPage;
            canAutoArrangeSlots_ = link.CanAutoArrangeSlots;
            canDeleteThumbnail_ = link.CanDeleteThumbnail;
            isVisibleThumbnailContextMenu_ = link.IsVisibleThumbnailContextMenu;
            canAlignSlotCenter_ = link.CanAlignSlotCenter;
            canAlignSlotHorizontalCenter_ = link.CanAlignSlotHorizontalCenter;
            canAlignSlotVerticalCenter_ = link.CanAlignSlotVerticalCenter;
            canUndoAction_ = link.CanUndoAction;
            canRedoAction_ = link.CanRedoAction;
            canSelectAllSlot_ = link.CanSelectAllSlot;
            canDeselectAllSlot_ = link.CanDeselectAllSlot;
            // Last field seeded. A field added to the class but not copied here keeps its default
            // until its first callback.
            mouseCursorType_ = link.MouseCursorType;
        }

        /// <summary>
        /// Follows the dispose pattern: the managed clean-up runs only when disposing is true,
        /// FreeCallbackData runs on both paths, and isDisposed_ limits the guarded body to one run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Managed references are touched only on the explicit path, not when disposing is
                // false as on a finalizer call.
                if (disposing)
                {
                    // Child and window view models are released by dropping references, not
                    // disposed, because this class does not create them.
                    basicSettingsPanelUserControlViewModel_ = null;
                    colorSettingsPanelUserControlViewModel_ = null;
                    layoutSettingsArea_ = null;
                    toolBarArea_ = null;
                    thumbnailArea_ = null;
                    previewArea_ = null;
                    types_ = null;
                    currentType_ = null;
                    favoriteItems_ = null;
                    currentFavorite_ = null;
                    currentPrinter_ = null;
                    registeredPrinterItems_ = null;
                    printerStatusWindow_ = null;
                    printerSearchWindow_ = null;
                    printerRemoveWindow_ = null;
                    otherSettingsWindow_ = null;
                    favoriteRegisterWindow_ = null;
                    printConfirmWindow_ = null;
                    printHistoryWindow_ = null;
                    printProgressWindow_ = null;
                    privacyPolicyWindow_ = null;
                    // The commands are created here, so they are disposed here. The null check
                    // covers commands whose property was never read.
                    if (showPrintSettingsCommand_ != null)
                    {
                        showPrintSettingsCommand_.Dispose();
                        showPrintSettingsCommand_ = null;
                    }
                    if (startPrintCommand_ != null)
                    {
                        startPrintCommand_.Dispose();
                        startPrintCommand_ = null;
                    }
                    if (updatePaperInfoCommand_ != null)
                    {
                        updatePaperInfoCommand_.Dispose();
                        updatePaperInfoCommand_ = null;
                    }
                    if (systemDidChangeMonitorProfileCommand_ != null)
                    {
                        systemDidChangeMonitorProfileCommand_.Dispose();
                        systemDidChangeMonitorProfileCommand_ = null;
                    }
                    if (favoriteSelectChangedCommand_ != null)
                    {
                        favoriteSelectChangedCommand_.Dispose();
                        favoriteSelectChangedCommand_ = null;
                    }
                    if (printerSelectionChangedCommand_ != null)
                    {
                        printerSelectionChangedCommand_.Dispose();
                        printerSelectionChangedCommand_ = null;
                    }
                    if (openImageFileCommand_ != null)
                    {
                        openImageFileCommand_.Dispose();
                        openImageFileCommand_ = null;
                    }
                    if (draggingOverCommand_ != null)
                    {
                        draggingOverCommand_.Dispose();
                        draggingOverCommand_ = null;
                    }
                    if (acceptDropCommand_ != null)
                    {
                        acceptDropCommand_.Dispose();
                        acceptDropCommand_ = null;
                    }
                    if (contentRenderedCommand_ != null)
                    {
                        contentRenderedCommand_.Dispose();
                        contentRenderedCommand_ = null;
                    }
                    if (sortByDefaultsCommand_ != null)
                    {
                        sortByDefaultsCommand_.Dispose();
                        sortByDefaultsCommand_ = null;
                    }
                    if (sortByDateCommand_ != null)
                    {
                        sortByDateCommand_.Dispose();
                        sortByDateCommand_ = null;
                    }
                    if (sortByNameCommand_ != null)
                    {
                        sortByNameCommand_.Dispose();
                        sortByNameCommand_ = null;
                    }
                    if (sortByOrientationCommand_ != null)
                    {
                        sortByOrientationCommand_.Dispose();
                        sortByOrientationCommand_ = null;
                    }
                    if (sortByReversingCommand_ != null)
                    {
                        sortByReversingCommand_.Dispose();
                        sortByReversingCommand_ = null;
                    }
                    if (switchThumbnailAreaDeployedCommand_ != null)
                    {
                        switchThumbnailAreaDeployedCommand_.Dispose();
                        switchThumbnailAreaDeployedCommand_ = null;
                    }
                    if (switchSettingsAreaDeployedCommand_ != null)
                    {
                        switchSettingsAreaDeployedCommand_.Dispose();
                        switchSettingsAreaDeployedCommand_ = null;
                    }
                    if (showInstructionsCommand_ != null)
                    {
                        showInstructionsCommand_.Dispose();
                        showInstructionsCommand_ = null;
                    }
                    if (showPrivacyPolicyCommand_ != null)
                    {
                        showPrivacyPolicyCommand_.Dispose();
                        showPrivacyPolicyCommand_ = null;
                    }
                    if (copySlotCommand_ != null)
                    {
                        copySlotCommand_.Dispose();
                        copySlotCommand_ = null;
                    }
                    if (pasteSlotCommand_ != null)
                    {
                        pasteSlotCommand_.Dispose();
                        pasteSlotCommand_ = null;
                    }
                    if (deleteSlotCommand_ != null)
                    {
                        deleteSlotCommand_.Dispose();
                        deleteSlotCommand_ = null;
                    }
                    if (rotateSlotRightCommand_ != null)
                    {
                        rotateSlotRightCommand_.Dispose();
                        rotateSlotRightCommand_ = null;
                    }
                    if (rotateSlotLeftCommand_ != null)
                    {
                        rotateSlotLeftCommand_.Dispose();
                        rotateSlotLeftCommand_ = null;
                    }
                    if (bingToFrontCommand_ != null)
                    {
                        bingToFrontCommand_.Dispose();
                        bingToFrontCommand_ = null;
                    }
                    if (sendToBackCommand_ != null)
                    {
                        sendToBackCommand_.Dispose();
                        sendToBackCommand_ = null;
                    }
                    if (createImageSlotCommand_ != null)
                    {
                        createImageSlotCommand_.Dispose();
                        createImageSlotCommand_ = null;
                    }
                    if (draggingOverImageFileCommand_ != null)
                    {
                        draggingOverImageFileCommand_.Dispose();
                        draggingOverImageFileCommand_ = null;
                    }
                    if (acceptDropImageFileCommand_ != null)
                    {
                        acceptDropImageFileCommand_.Dispose();
                        acceptDropImageFileCommand_ = null;
                    }
                    if (pageAddCommand_ != null)
                    {
                        pageAddCommand_.Dispose();
                        pageAddCommand_ = null;
                    }
                    if (pageDeleteCommand_ != null)
                    {
                        pageDeleteCommand_.Dispose();
                        pageDeleteCommand_ = null;
                    }
                    if (zoomOutCommand_ != null)
                    {
                        zoomOutCommand_.Dispose();
                        zoomOutCommand_ = null;
                    }
                    if (zoomInCommand_ != null)
                    {
                        zoomInCommand_.Dispose();
                        zoomInCommand_ = null;
                    }
                    if (gotoPreviousPageCommand_ != null)
                    {
                        gotoPreviousPageCommand_.Dispose();
                        gotoPreviousPageCommand_ = null;
                    }
                    if (gotoNextPageCommand_ != null)
                    {
                        gotoNextPageCommand_.Dispose();
                        gotoNextPageCommand_ = null;
                    }
                    if (autoArrangeSlotsCommand_ != null)
                    {
                        autoArrangeSlotsCommand_.Dispose();
                        autoArrangeSlotsCommand_ = null;
                    }
                    if (setZoomPresetWidthFitCommand_ != null)
                    {
                        setZoomPresetWidthFitCommand_.Dispose();
                        setZoomPresetWidthFitCommand_ = null;
                    }
                    if (setZoomPresetAllDisplayCommand_ != null)
                    {
                        setZoomPresetAllDisplayCommand_.Dispose();
                        setZoomPresetAllDisplayCommand_ = null;
                    }
                    if (setZoomPreset400Command_ != null)
                    {
                        setZoomPreset400Command_.Dispose();
                        setZoomPreset400Command_ = null;
                    }
                    if (setZoomPreset200Command_ != null)
                    {
                        setZoomPreset200Command_.Dispose();
                        setZoomPreset200Command_ = null;
                    }
                    if (setZoomPreset100Command_ != null)
                    {
                        setZoomPreset100Command_.Dispose();
                        setZoomPreset100Command_ = null;
                    }
                    if (setZoomPreset75Command_ != null)
                    {
                        setZoomPreset75Command_.Dispose();
                        setZoomPreset75Command_ = null;
                    }
                    if (setZoomPreset50Command_ != null)
                    {
                        setZoomPreset50Command_.Dispose();
                        setZoomPreset50Command_ = null;
                    }
                    if (setZoomPreset25Command_ != null)
                    {
                        setZoomPreset25Command_.Dispose();
                        setZoomPreset25Command_ = null;
                    }
                    if (deleteThumbnailCommand_ != null)
                    {
                        deleteThumbnailCommand_.Dispose();
                        deleteThumbnailCommand_ = null;
                    }
                    if (alignSlotCenterCommand_ != null)
                    {
                        alignSlotCenterCommand_.Dispose();
                        alignSlotCenterCommand_ = null;
                    }
                    if (alignSlotVerticalCenterCommand_ != null)
                    {
                        alignSlotVerticalCenterCommand_.Dispose();
                        alignSlotVerticalCenterCommand_ = null;
                    }
                    if (alignSlotHorizontalCenterCommand_ != null)
                    {
                        alignSlotHorizontalCenterCommand_.Dispose();
                        alignSlotHorizontalCenterCommand_ = null;
                    }
                    if (undoActionCommand_ != null)
                    {
                        undoActionCommand_.Dispose();
                        undoActionCommand_ = null;
                    }
                    if (redoActionCommand_ != null)
                    {
                        redoActionCommand_.Dispose();
                        redoActionCommand_ = null;
                    }
                    if (selectAllSlotCommand_ != null)
                    {
                        selectAllSlotCommand_.Dispose();
                        selectAllSlotCommand_ = null;
                    }
                    if (deselectAllSlotCommand_ != null)
                    {
                        deselectAllSlotCommand_.Dispose();
                        deselectAllSlotCommand_ = null;
                    }
                    if (openPrinterStatusWindowCommand_ != null)
                    {
                        openPrinterStatusWindowCommand_.Dispose();
                        openPrinterStatusWindowCommand_ = null;
                    }
                    if (openPrinterSearchWindowCommand_ != null)
                    {
                        openPrinterSearchWindowCommand_.Dispose();
                        openPrinterSearchWindowCommand_ = null;
                    }
                    if (openPrinterRemoveWindowCommand_ != null)
                    {
                        openPrinterRemoveWindowCommand_.Dispose();
                        openPrinterRemoveWindowCommand_ = null;
                    }
                    if (openOtherSettingsWindowCommand_ != null)
                    {
                        openOtherSettingsWindowCommand_.Dispose();
                        openOtherSettingsWindowCommand_ = null;
                    }
                    if (openFavoriteRegisterWindowCommand_ != null)
                    {
                        openFavoriteRegisterWindowCommand_.Dispose();
                        openFavoriteRegisterWindowCommand_ = null;
                    }
                    if (openPrintConfirmWindowCommand_ != null)
                    {
                        openPrintConfirmWindowCommand_.Dispose();
                        openPrintConfirmWindowCommand_ = null;
                    }
                    if (openPrintHistoryWindowCommand_ != null)
                    {
                        openPrintHistoryWindowCommand_.Dispose();
                        openPrintHistoryWindowCommand_ = null;
                    }
                    if (openPrintProgressWindowCommand_ != null)
                    {
                        openPrintProgressWindowCommand_.Dispose();
                        openPrintProgressWindowCommand_ = null;
                    }
                    if (openPrivacyPolicyWindowCommand_ != null)
                    {
                        openPrivacyPolicyWindowCommand_.Dispose();
                        openPrivacyPolicyWindowCommand_ = null;
                    }
                    // Link is cleared last among the managed steps. After that, MainWindowLink is
                    // null and the setters and execute methods stop reaching the link.
                    selfPointer_ = null;
                    Link = null;
                }
                // Sits outside the disposing check, so the callback data allocated in Initialize
                // is released on both paths.
                FreeCallbackData();
                isDisposed_ = true;
            }
            // Sits outside the isDisposed_ guard, so it runs on every call, repeats included.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Maps a link back to the view model registered for it in Initialize; a null link returns
        /// null.
        /// </summary>
        public static MainWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink link)
        {
            if (link == null) { return null; }
            // The result is cast to MainWindowViewModel, so a registered object of another type
            // makes this throw InvalidCastException; a null lookup result casts to null.
            return (MainWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }
        /// <summary>
        /// Builds a new collection on every call. A null or empty input still yields an empty
        /// collection, never null.
        /// </summary>
        public static ObservableCollection<MainWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink> links)
        {
            if (links == null || links.Count == 0) { return new ObservableCollection<MainWindowViewModel>(); }

            ObservableCollection<MainWindowViewModel> viewModels = new ObservableCollection<MainWindowViewModel>();
            foreach (var item in links)
            {
                MainWindowViewModel viewModel = ViewModelFrom(item);
                // Links with no registered view model are skipped, so the result can be shorter:
                // three links with one unresolved give two view models.
                if (viewModel != null) { viewModels.Add(viewModel); }
            }
            return viewModels;
        }
        /// <summary>
        /// The inverse of ViewModelsFrom, with a different empty rule: a null or empty input gives
        /// null rather than an empty collection.
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink> LinksFrom(ObservableCollection<MainWindowViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0) { return null; }

            ObservableCollection<GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink>();
            foreach (var item in viewModels)
            {
                // Each item is dereferenced, so the collection must not contain null entries.
                // Order is kept, with one link per view model.
                links.Add((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)item.Link);
            }
            return links;
        }

        /// <summary>
        /// Registers one static callback for construction, one for destruction and one per property
        /// change. It must run before link events are expected to reach this class.
        /// </summary>
        public static void InstallDelegates()
        {
            // The constructed and destructing callbacks bracket the view model's lifetime; the
            // rest each refresh one cached property.
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallConstructedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallDestructingDelegate(new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            // Each property delegate pairs with a ...ChangedCallback below that re-reads the value
            // from the link, since the callback receives only the data pointer.
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPrintModeChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PrintModeChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallBasicSettingsPanelUserControlViewModelChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(BasicSettingsPanelUserControlViewModelChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallColorSettingsPanelUserControlViewModelChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ColorSettingsPanelUserControlViewModelChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallLayoutSettingsAreaChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(LayoutSettingsAreaChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallToolBarAreaChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ToolBarAreaChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallThumbnailAreaChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ThumbnailAreaChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPreviewAreaChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PreviewAreaChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallNumberOfCopyChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(NumberOfCopyChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallTypesChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(TypesChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCurrentTypeChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CurrentTypeChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallFavoriteItemsChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(FavoriteItemsChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCurrentFavoriteChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CurrentFavoriteChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCurrentFavoriteIndexChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CurrentFavoriteIndexChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCurrentPrinterChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CurrentPrinterChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallRegisteredPrinterItemsChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(RegisteredPrinterItemsChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPrinterStatusWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PrinterStatusWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPrinterSearchWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PrinterSearchWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPrinterRemoveWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PrinterRemoveWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanOpenImageFileChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanOpenImageFileChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallOtherSettingsWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(OtherSettingsWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanSortByDefaultsChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanSortByDefaultsChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanSortByDateChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanSortByDateChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanSortByNameChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanSortByNameChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanSortByOrientationChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanSortByOrientationChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanSortByReversingChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanSortByReversingChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallFavoriteRegisterWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(FavoriteRegisterWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCurrentLayoutChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CurrentLayoutChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallOrientationChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(OrientationChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallIsFavoriteAreaExpandedChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsFavoriteAreaExpandedChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallIsThumbnailAreaDeployedChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsThumbnailAreaDeployedChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallIsSettingsAreaDeployedChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsSettingsAreaDeployedChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPrintConfirmWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PrintConfirmWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPrintHistoryWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PrintHistoryWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPrintProgressWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PrintProgressWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallPrivacyPolicyWindowChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(PrivacyPolicyWindowChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallIsVisiblePrivacyPolicyChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsVisiblePrivacyPolicyChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallIsVisiblePrivacyPolicyMenuItemChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsVisiblePrivacyPolicyMenuItemChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanPasteSlotChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanPasteSlotChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanCopySlotChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanCopySlotChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanCreateImageSlotChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanCreateImageSlotChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanDeleteSlotChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanDeleteSlotChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanRotateSlotRightChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanRotateSlotRightChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanRotateSlotLeftChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanRotateSlotLeftChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanBingToFrontChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanBingToFrontChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanSendToBackChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanSendToBackChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallIsPrintEnableChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsPrintEnableChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanPageAddChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanPageAddChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanPageDeleteChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanPageDeleteChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanZoomOutChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanZoomOutChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanZoomInChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanZoomInChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanGotoPreviousPageChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanGotoPreviousPageChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanGotoNextPageChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanGotoNextPageChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanAutoArrangeSlotsChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanAutoArrangeSlotsChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanDeleteThumbnailChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanDeleteThumbnailChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallIsVisibleThumbnailContextMenuChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsVisibleThumbnailContextMenuChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanAlignSlotCenterChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanAlignSlotCenterChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanAlignSlotHorizontalCenterChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanAlignSlotHorizontalCenterChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanAlignSlotVerticalCenterChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanAlignSlotVerticalCenterChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanUndoActionChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanUndoActionChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanRedoActionChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanRedoActionChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanSelectAllSlotChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanSelectAllSlotChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallCanDeselectAllSlotChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CanDeselectAllSlotChangedCallback));
            GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink.InstallMouseCursorTypeChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(MouseCursorTypeChangedCallback));
        }
        /// <summary>
        /// Creates the view model for a newly constructed presentation model; the data pointer is
        /// passed to the constructor as the presentation-model handle.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is not stored in a field here. Its constructor registers it through
            // AllocCallbackData, which ViewModelFrom relies on to find it.
            MainWindowViewModel viewModel = new MainWindowViewModel(data);
            // Cleared here and set back to true only in DestructingCallback, so the two callbacks
            // bracket the link-driven life of the object.
            viewModel.AcceptsGarbageCollection = false;
        }
        /// <summary>
        /// Ends the pairing started by ConstructedCallback: the view model is looked up from the
        /// data pointer and, if found, released.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Set before Dispose so that the flag is restored even though the object is being
                // torn down.
                viewModel.AcceptsGarbageCollection = true;
                // Dispose clears Link and frees the callback data, so after this call the object
                // no longer reaches the link.
                viewModel.Dispose();
            }
        }
        /// <summary>
        /// The property callbacks share one shape: look up the view model from data, skip silently
        /// when none is found, re-read the value from the link and pass it to the matching
        /// ...Changed method.
        /// </summary>
        private static void PrintModeChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // The value comes from the link's property as read at callback time, not from the
            // callback arguments.
            if (viewModel != null) { viewModel.PrintModeChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PrintMode); }
        }
        private static void BasicSettingsPanelUserControlViewModelChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // Child values are resolved to wrappers with the same ViewModelFrom helper Initialize
            // uses, then stored without a link write.
            if (viewModel != null) { viewModel.BasicSettingsPanelUserControlViewModelChanged(BasicSettingsPanelUserControlViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).BasicSettingsPanelUserControlViewModel)); }
        }
        private static void ColorSettingsPanelUserControlViewModelChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.ColorSettingsPanelUserControlViewModelChanged(ColorSettingsPanelUserControlViewModel.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).ColorSettingsPanelUserControlViewModel)); }
        }
        private static void LayoutSettingsAreaChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.LayoutSettingsAreaChanged(LayoutSettingsAreaViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).LayoutSettingsArea)); }
        }
        private static void ToolBarAreaChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.ToolBarAreaChanged(ToolBarAreaViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).ToolBarArea)); }
        }
        private static void ThumbnailAreaChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.ThumbnailAreaChanged(ThumbnailAreaViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).ThumbnailArea)); }
        }
        private static void PreviewAreaChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.PreviewAreaChanged(PreviewAreaViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PreviewArea)); }
        }
        private static void NumberOfCopyChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.NumberOfCopyChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).NumberOfCopy); }
        }
        private static void TypesChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // A types change rebuilds the whole collection from the link, so the previous
            // collection object is replaced rather than edited.
            if (viewModel != null) { viewModel.TypesChanged(TypeInfoViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).Types)); }
        }
        private static void CurrentTypeChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CurrentTypeChanged(TypeInfoViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CurrentType)); }
        }
        private static void FavoriteItemsChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.FavoriteItemsChanged(FavoriteInfoViewModel.ViewModelsFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).FavoriteItems)); }
        }
        private static void CurrentFavoriteChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CurrentFavoriteChanged(FavoriteInfoViewModel.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CurrentFavorite)); }
        }
        private static void CurrentFavoriteIndexChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // The index callback arrives separately from CurrentFavoriteChangedCallback, so the
            // two properties can disagree between the two calls.
            if (viewModel != null) { viewModel.CurrentFavoriteIndexChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CurrentFavoriteIndex); }
        }
        private static void CurrentPrinterChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // The printer wrapper is resolved afresh on each callback, and nothing here checks it
            // against RegisteredPrinterItems.
            if (viewModel != null) { viewModel.CurrentPrinterChanged(PrinterInfoViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CurrentPrinter)); }
        }
        private static void RegisteredPrinterItemsChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.RegisteredPrinterItemsChanged(PrinterInfoViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).RegisteredPrinterItems)); }
        }
        private static void PrinterStatusWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.PrinterStatusWindowChanged(PrinterStatusWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PrinterStatusWindow)); }
        }
        private static void PrinterSearchWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.PrinterSearchWindowChanged(PrinterSearchWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PrinterSearchWindow)); }
        }
        private static void PrinterRemoveWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.PrinterRemoveWindowChanged(PrinterRemoveWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PrinterRemoveWindow)); }
        }
        private static void CanOpenImageFileChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanOpenImageFileChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanOpenImageFile); }
        }
        private static void OtherSettingsWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // Window view models go through the virtual ...Changed methods, so a derived class
            // sees window changes driven by the link as well as those driven by the view.
            if (viewModel != null) { viewModel.OtherSettingsWindowChanged(OtherSettingsWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).OtherSettingsWindow)); }
        }
        private static void CanSortByDefaultsChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // Sort flags refreshed here feed the sort commands' can-execute methods the next time
            // those are queried.
            if (viewModel != null) { viewModel.CanSortByDefaultsChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanSortByDefaults); }
        }
        private static void CanSortByDateChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanSortByDateChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanSortByDate); }
        }
        private static void CanSortByNameChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanSortByNameChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanSortByName); }
        }
        private static void CanSortByOrientationChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanSortByOrientationChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanSortByOrientation); }
        }
        private static void CanSortByReversingChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanSortByReversingChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanSortByReversing); }
        }
        private static void FavoriteRegisterWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.FavoriteRegisterWindowChanged(FavoriteRegisterWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).FavoriteRegisterWindow)); }
        }
        private static void CurrentLayoutChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // The int from the link is cast to WindowLayout without checking that it names a
            // defined member.
            if (viewModel != null) { viewModel.CurrentLayoutChanged((WindowLayout)((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CurrentLayout); }
        }
        private static void OrientationChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.OrientationChanged((DisplayOrientation)((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).Orientation); }
        }
        private static void IsFavoriteAreaExpandedChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.IsFavoriteAreaExpandedChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).IsFavoriteAreaExpanded); }
        }
        private static void IsThumbnailAreaDeployedChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.IsThumbnailAreaDeployedChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).IsThumbnailAreaDeployed); }
        }
        private static void IsSettingsAreaDeployedChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.IsSettingsAreaDeployedChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).IsSettingsAreaDeployed); }
        }
        private static void PrintConfirmWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.PrintConfirmWindowChanged(PrintConfirmWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PrintConfirmWindow)); }
        }
        private static void PrintHistoryWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.PrintHistoryWindowChanged(PrintHistoryWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PrintHistoryWindow)); }
        }
        private static void PrintProgressWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.PrintProgressWindowChanged(PrintProgressWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PrintProgressWindow)); }
        }
        private static void PrivacyPolicyWindowChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.PrivacyPolicyWindowChanged(PrivacyPolicyWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).PrivacyPolicyWindow)); }
        }
        private static void IsVisiblePrivacyPolicyChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // The link already supplies a Visibility, so this value needs no cast, unlike the
            // layout and orientation codes.
            if (viewModel != null) { viewModel.IsVisiblePrivacyPolicyChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).IsVisiblePrivacyPolicy); }
        }
        private static void IsVisiblePrivacyPolicyMenuItemChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.IsVisiblePrivacyPolicyMenuItemChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).IsVisiblePrivacyPolicyMenuItem); }
        }
        private static void CanPasteSlotChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // The read-only slot flags change only through callbacks like this one.
            if (viewModel != null) { viewModel.CanPasteSlotChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanPasteSlot); }
        }
        private static void CanCopySlotChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanCopySlotChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanCopySlot); }
        }
        private static void CanCreateImageSlotChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanCreateImageSlotChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanCreateImageSlot); }
        }
        private static void CanDeleteSlotChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanDeleteSlotChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanDeleteSlot); }
        }
        private static void CanRotateSlotRightChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanRotateSlotRightChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanRotateSlotRight); }
        }
        private static void CanRotateSlotLeftChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanRotateSlotLeftChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanRotateSlotLeft); }
        }
        private static void CanBingToFrontChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanBingToFrontChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanBingToFront); }
        }
        private static void CanSendToBackChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanSendToBackChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanSendToBack); }
        }
        private static void IsPrintEnableChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.IsPrintEnableChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).IsPrintEnable); }
        }
        private static void CanPageAddChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // Updates the local copy of CanPageAdd. This is how the link overrides a value the
            // view set locally.
            if (viewModel != null) { viewModel.CanPageAddChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanPageAdd); }
        }
        private static void CanPageDeleteChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanPageDeleteChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanPageDelete); }
        }
        private static void CanZoomOutChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanZoomOutChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanZoomOut); }
        }
        private static void CanZoomInChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanZoomInChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanZoomIn); }
        }
        private static void CanGotoPreviousPageChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanGotoPreviousPageChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanGotoPreviousPage); }
        }
        private static void CanGotoNextPageChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanGotoNextPageChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanGotoNextPage); }
        }
        private static void CanAutoArrangeSlotsChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanAutoArrangeSlotsChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanAutoArrangeSlots); }
        }
        private static void CanDeleteThumbnailChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanDeleteThumbnailChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanDeleteThumbnail); }
        }
        private static void IsVisibleThumbnailContextMenuChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.IsVisibleThumbnailContextMenuChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).IsVisibleThumbnailContextMenu); }
        }
        private static void CanAlignSlotCenterChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanAlignSlotCenterChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanAlignSlotCenter); }
        }
        private static void CanAlignSlotHorizontalCenterChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanAlignSlotHorizontalCenterChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanAlignSlotHorizontalCenter); }
        }
        private static void CanAlignSlotVerticalCenterChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanAlignSlotVerticalCenterChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanAlignSlotVerticalCenter); }
        }
        private static void CanUndoActionChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanUndoActionChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanUndoAction); }
        }
        private static void CanRedoActionChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanRedoActionChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanRedoAction); }
        }
        private static void CanSelectAllSlotChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanSelectAllSlotChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanSelectAllSlot); }
        }
        private static void CanDeselectAllSlotChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) { viewModel.CanDeselectAllSlotChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).CanDeselectAllSlot); }
        }
        private static void MouseCursorTypeChangedCallback(IntPtr data)
        {
            MainWindowViewModelBase viewModel = (MainWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // Last handler. A property added to the link needs a field, a ...Changed method, a
            // callback here, an install line in InstallDelegates and a seed line in Initialize.
            if (viewModel != null) { viewModel.MouseCursorTypeChanged(((GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink)viewModel.Link).MouseCursorType); }
        }
    }
}
