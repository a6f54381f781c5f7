/*
 * Holds the main window's state as properties, and turns the window's commands into calls on the
 * document, the preview area or helper methods of the same class. Every property setter passes its
 * backing field, the new value and a matching changed callback to Set. The constructor makes the
 * settings panels and the toolbar, thumbnail and preview areas, then runs the Start steps in a
 * fixed order, so each step begins with its area already stored. Every child window follows one
 * pattern: Open makes its model with Construct only when none is held or the held one reports
 * IsClosed, and Close destructs the held model before clearing the property. Commands such as zoom
 * presets, slot alignment, rotation and sorting are thin wrappers that pick the arguments for
 * shared helpers.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The main window: made by the application's OpenMainWindow, it makes its areas and panels
    /// with itself, opens its child windows (each announced through its Constructed callback and
    /// the main window's Changed callback) and closes them again.
    /// </summary>
    public partial class MainWindowPresentationModel
    {
        /// <summary>
        /// The panel and area fields are set once in the constructor through their properties. The
        /// layout area field holds the same object as the basic settings panel's
        /// LayoutSettingsAreaViewModel, not a separate one.
        /// </summary>
        private BasicSettingsPanelUserControlPresentationModel basicSettingsPanelUserControlViewModel_;
        private ColorSettingsPanelUserControlPresentationModel colorSettingsPanelUserControlViewModel_;
        private LayoutSettingsAreaPresentationModel layoutSettingsArea_;
        private ToolBarAreaPresentationModel toolBarArea_;
        private ThumbnailAreaPresentationModel thumbnailArea_;
        private PreviewAreaPresentationModel previewArea_;
        /// <summary>
        /// printMode_ starts at the int default of 0; it is only stored here and passed on through
        /// PrintMode.
        /// </summary>
        private int printMode_;
        /// <summary>
        /// The copy count starts at 1 rather than the int default of 0, so a fresh window asks for
        /// one copy.
        /// </summary>
        private int numberOfCopy_ = 1;
        /// <summary>
        /// The three list fields start as empty lists, so until one is replaced it can be
        /// enumerated without a null check.
        /// </summary>
        private List<TypeInfoPresentationModel> types_ = new List<TypeInfoPresentationModel>();
        /// <summary>
        /// currentType_ starts null, and nothing here ties it to an entry of types_.
        /// </summary>
        private TypeInfoPresentationModel currentType_;
        private List<FavoriteInfoPresentationModel> favoriteItems_ = new List<FavoriteInfoPresentationModel>();
        /// <summary>
        /// currentFavorite_ and currentFavoriteIndex_ are held apart: setting one through its
        /// property does not set the other. The index starts at 0 even while FavoriteItems is
        /// empty.
        /// </summary>
        private FavoriteInfoPresentationModel currentFavorite_;
        private int currentFavoriteIndex_;
        /// <summary>
        /// currentPrinter_ starts null. Both OpenPrinterStatusWindow and UpdatePaperInfo read it,
        /// and UpdatePaperInfo passes null capabilities while it is null.
        /// </summary>
        private PrinterInfoPresentationModel currentPrinter_;
        private List<PrinterInfoPresentationModel> registeredPrinterItems_ = new List<PrinterInfoPresentationModel>();
        /// <summary>
        /// Each child window field stays null until its Open method runs, and its Close method sets
        /// it back to null. A window that reports IsClosed but was never cleared through Close
        /// stays here until the next Open replaces it.
        /// </summary>
        private PrinterStatusWindowPresentationModel printerStatusWindow_;
        private PrinterSearchWindowPresentationModel printerSearchWindow_;
        private PrinterRemoveWindowPresentationModel printerRemoveWindow_;
        private OtherSettingsWindowPresentationModel otherSettingsWindow_;
        private FavoriteRegisterWindowPresentationModel favoriteRegisterWindow_;
        private PrintConfirmWindowPresentationModel printConfirmWindow_;
        private PrintHistoryWindowPresentationModel printHistoryWindow_;
        private PrintProgressWindowPresentationModel printProgressWindow_;
        private PrivacyPolicyWindowPresentationModel privacyPolicyWindow_;
        /// <summary>
        /// The Can... flags all start false. None of the command methods below reads them, so they
        /// only matter to whatever binds to the properties.
        /// </summary>
        private bool canOpenImageFile_;
        private bool canSortByDefaults_;
        private bool canSortByDate_;
        private bool canSortByName_;
        private bool canSortByOrientation_;
        private bool canSortByReversing_;
        /// <summary>
        /// currentLayout_ and orientation_ start at 0; their values are only stored and passed on
        /// through CurrentLayout and Orientation.
        /// </summary>
        private int currentLayout_;
        private int orientation_;
        private bool isFavoriteAreaExpanded_;
        /// <summary>
        /// Both the thumbnail and the settings area start deployed. SwitchThumbnailAreaDeployed and
        /// SwitchSettingsAreaDeployed flip these, and ShowPrintSettings forces the settings one
        /// back to true.
        /// </summary>
        private bool isThumbnailAreaDeployed_ = true;
        private bool isSettingsAreaDeployed_ = true;
        /// <summary>
        /// Both privacy policy visibility flags start false, so the link and the menu item start
        /// collapsed.
        /// </summary>
        private bool isVisiblePrivacyPolicy_;
        private bool isVisiblePrivacyPolicyMenuItem_;
        private bool canPasteSlot_;
        private bool canCopySlot_;
        private bool canCreateImageSlot_;
        private bool canDeleteSlot_;
        private bool canRotateSlotRight_;
        private bool canRotateSlotLeft_;
        private bool canBingToFront_;
        private bool canSendToBack_;
        private bool isPrintEnable_;
        private bool canPageAdd_;
        private bool canPageDelete_;
        private bool canZoomOut_;
        private bool canZoomIn_;
        private bool canGotoPreviousPage_;
        private bool canGotoNextPage_;
        private bool canAutoArrangeSlots_;
        private bool canDeleteThumbnail_;
        private bool isVisibleThumbnailContextMenu_;
        private bool canAlignSlotCenter_;
        private bool canAlignSlotHorizontalCenter_;
        private bool canAlignSlotVerticalCenter_;
        private bool canUndoAction_;
        private bool canRedoAction_;
        private bool canSelectAllSlot_;
        private bool canDeselectAllSlot_;
        /// <summary>
        /// mouseCursorType_ starts at 0 and is only stored and passed on through MouseCursorType.
        /// </summary>
        private int mouseCursorType_;

        /// <summary>Makes the areas and panels of the main window; each is announced through its Constructed callback.</summary>
        public MainWindowPresentationModel()
        {
            // The basic settings panel has to be made first. The layout area is read from it right
            // after, and StartFrame reaches into its GwFrameSettingsAreaViewModel.
            BasicSettingsPanelUserControlViewModel = Construct(new BasicSettingsPanelUserControlPresentationModel());
            ColorSettingsPanelUserControlViewModel = Construct(new ColorSettingsPanelUserControlPresentationModel());
            // The layout area is the one that the basic settings panel shows.
            LayoutSettingsArea = BasicSettingsPanelUserControlViewModel.LayoutSettingsAreaViewModel;
            // Construct runs on each new area before that area's setter, so the area has already
            // been through Construct when its changed callback is passed to Set.
            ToolBarArea = Construct(new ToolBarAreaPresentationModel());
            ThumbnailArea = Construct(new ThumbnailAreaPresentationModel());
            PreviewArea = Construct(new PreviewAreaPresentationModel());
            // The Start steps run only after every panel and area is stored. StartLayout hands
            // Document to LayoutSettingsArea and StartFrame hands it to the basic panel's frame
            // area, so moving either above the assignments would dereference null.
            StartLayout();
            StartPrintSettings();
            StartPrinters();
            StartFrame();
            StartColor();
            StartFavorites();
            StartEditing();
            StartPreview();
            StartPrinting();
        }

        /// <summary>
        /// Every property below has this shape: the getter returns the backing field, and the
        /// setter passes that field by reference, the new value and the property's own changed
        /// callback to Set.
        /// </summary>
        public BasicSettingsPanelUserControlPresentationModel BasicSettingsPanelUserControlViewModel
        {
            get { return basicSettingsPanelUserControlViewModel_; }
            set { Set(ref basicSettingsPanelUserControlViewModel_, value, basicSettingsPanelUserControlViewModelChangedCallback_); }
        }

        public ColorSettingsPanelUserControlPresentationModel ColorSettingsPanelUserControlViewModel
        {
            get { return colorSettingsPanelUserControlViewModel_; }
            set { Set(ref colorSettingsPanelUserControlViewModel_, value, colorSettingsPanelUserControlViewModelChangedCallback_); }
        }

        public LayoutSettingsAreaPresentationModel LayoutSettingsArea
        {
            get { return layoutSettingsArea_; }
            set { Set(ref layoutSettingsArea_, value, layoutSettingsAreaChangedCallback_); }
        }

        public ToolBarAreaPresentationModel ToolBarArea
        {
            get { return toolBarArea_; }
            set { Set(ref toolBarArea_, value, toolBarAreaChangedCallback_); }
        }

        public ThumbnailAreaPresentationModel ThumbnailArea
        {
            get { return thumbnailArea_; }
            set { Set(ref thumbnailArea_, value, thumbnailAreaChangedCallback_); }
        }

        public PreviewAreaPresentationModel PreviewArea
        {
            get { return previewArea_; }
            set { Set(ref previewArea_, value, previewAreaChangedCallback_); }
        }

        public int PrintMode
        {
            get { return printMode_; }
            set { Set(ref printMode_, value, printModeChangedCallback_); }
        }

        public int NumberOfCopy
        {
            get { return numberOfCopy_; }
            set { Set(ref numberOfCopy_, value, numberOfCopyChangedCallback_); }
        }

        /// <summary>
        /// Types, FavoriteItems and RegisteredPrinterItems hold whole lists. Adding or removing
        /// items in place bypasses the setter, so only assigning a new list reaches Set and the
        /// list's changed callback.
        /// </summary>
        public List<TypeInfoPresentationModel> Types
        {
            get { return types_; }
            set { Set(ref types_, value, typesChangedCallback_); }
        }

        public TypeInfoPresentationModel CurrentType
        {
            get { return currentType_; }
            set { Set(ref currentType_, value, currentTypeChangedCallback_); }
        }

        public List<FavoriteInfoPresentationModel> FavoriteItems
        {
            get { return favoriteItems_; }
            set { Set(ref favoriteItems_, value, favoriteItemsChangedCallback_); }
        }

        public FavoriteInfoPresentationModel CurrentFavorite
        {
            get { return currentFavorite_; }
            set { Set(ref currentFavorite_, value, currentFavoriteChangedCallback_); }
        }

        /// <summary>
        /// A plain int with no range check against FavoriteItems in this setter; a stale or
        /// negative index is stored as given.
        /// </summary>
        public int CurrentFavoriteIndex
        {
            get { return currentFavoriteIndex_; }
            set { Set(ref currentFavoriteIndex_, value, currentFavoriteIndexChangedCallback_); }
        }

        /// <summary>
        /// CurrentPrinter may be null. PrinterSelectionChanged passes whatever it holds straight to
        /// ChoosePrinter.
        /// </summary>
        public PrinterInfoPresentationModel CurrentPrinter
        {
            get { return currentPrinter_; }
            set { Set(ref currentPrinter_, value, currentPrinterChangedCallback_); }
        }

        /// <summary>
        /// Whatever list this holds when OpenPrinterRemoveWindow runs is the object passed to the
        /// remove window's constructor.
        /// </summary>
        public List<PrinterInfoPresentationModel> RegisteredPrinterItems
        {
            get { return registeredPrinterItems_; }
            set { Set(ref registeredPrinterItems_, value, registeredPrinterItemsChangedCallback_); }
        }

        /// <summary>
        /// The window properties are meant to be set by their Open and Close methods. Assigning one
        /// directly runs neither Construct nor Destruct on the model.
        /// </summary>
        public PrinterStatusWindowPresentationModel PrinterStatusWindow
        {
            get { return printerStatusWindow_; }
            set { Set(ref printerStatusWindow_, value, printerStatusWindowChangedCallback_); }
        }

        public PrinterSearchWindowPresentationModel PrinterSearchWindow
        {
            get { return printerSearchWindow_; }
            set { Set(ref printerSearchWindow_, value, printerSearchWindowChangedCallback_); }
        }

        public PrinterRemoveWindowPresentationModel PrinterRemoveWindow
        {
            get { return printerRemoveWindow_; }
            set { Set(ref printerRemoveWindow_, value, printerRemoveWindowChangedCallback_); }
        }

        public OtherSettingsWindowPresentationModel OtherSettingsWindow
        {
            get { return otherSettingsWindow_; }
            set { Set(ref otherSettingsWindow_, value, otherSettingsWindowChangedCallback_); }
        }

        public FavoriteRegisterWindowPresentationModel FavoriteRegisterWindow
        {
            get { return favoriteRegisterWindow_; }
            set { Set(ref favoriteRegisterWindow_, value, favoriteRegisterWindowChangedCallback_); }
        }

        public PrintConfirmWindowPresentationModel PrintConfirmWindow
        {
            get { return printConfirmWindow_; }
            set { Set(ref printConfirmWindow_, value, printConfirmWindowChangedCallback_); }
        }

        public PrintHistoryWindowPresentationModel PrintHistoryWindow
        {
            get { return printHistoryWindow_; }
            set { Set(ref printHistoryWindow_, value, printHistoryWindowChangedCallback_); }
        }

        public PrintProgressWindowPresentationModel PrintProgressWindow
        {
            get { return printProgressWindow_; }
            set { Set(ref printProgressWindow_, value, printProgressWindowChangedCallback_); }
        }

        public PrivacyPolicyWindowPresentationModel PrivacyPolicyWindow
        {
            get { return privacyPolicyWindow_; }
            set { Set(ref privacyPolicyWindow_, value, privacyPolicyWindowChangedCallback_); }
        }

        public bool CanOpenImageFile
        {
            get { return canOpenImageFile_; }
            set { Set(ref canOpenImageFile_, value, canOpenImageFileChangedCallback_); }
        }

        public bool CanSortByDefaults
        {
            get { return canSortByDefaults_; }
            set { Set(ref canSortByDefaults_, value, canSortByDefaultsChangedCallback_); }
        }

        public bool CanSortByDate
        {
            get { return canSortByDate_; }
            set { Set(ref canSortByDate_, value, canSortByDateChangedCallback_); }
        }

        public bool CanSortByName
        {
            get { return canSortByName_; }
            set { Set(ref canSortByName_, value, canSortByNameChangedCallback_); }
        }

        public bool CanSortByOrientation
        {
            get { return canSortByOrientation_; }
            set { Set(ref canSortByOrientation_, value, canSortByOrientationChangedCallback_); }
        }

        public bool CanSortByReversing
        {
            get { return canSortByReversing_; }
            set { Set(ref canSortByReversing_, value, canSortByReversingChangedCallback_); }
        }

        public int CurrentLayout
        {
            get { return currentLayout_; }
            set { Set(ref currentLayout_, value, currentLayoutChangedCallback_); }
        }

        public int Orientation
        {
            get { return orientation_; }
            set { Set(ref orientation_, value, orientationChangedCallback_); }
        }

        public bool IsFavoriteAreaExpanded
        {
            get { return isFavoriteAreaExpanded_; }
            set { Set(ref isFavoriteAreaExpanded_, value, isFavoriteAreaExpandedChangedCallback_); }
        }

        public bool IsThumbnailAreaDeployed
        {
            get { return isThumbnailAreaDeployed_; }
            set { Set(ref isThumbnailAreaDeployed_, value, isThumbnailAreaDeployedChangedCallback_); }
        }

        public bool IsSettingsAreaDeployed
        {
            get { return isSettingsAreaDeployed_; }
            set { Set(ref isSettingsAreaDeployed_, value, isSettingsAreaDeployedChangedCallback_); }
        }

        /// <summary>True when shown (the link hands the view Visible), false when collapsed.</summary>
        public bool IsVisiblePrivacyPolicy
        {
            get { return isVisiblePrivacyPolicy_; }
            set { Set(ref isVisiblePrivacyPolicy_, value, isVisiblePrivacyPolicyChangedCallback_); }
        }

        /// <summary>True when shown (the link hands the view Visible), false when collapsed.</summary>
        public bool IsVisiblePrivacyPolicyMenuItem
        {
            get { return isVisiblePrivacyPolicyMenuItem_; }
            set { Set(ref isVisiblePrivacyPolicyMenuItem_, value, isVisiblePrivacyPolicyMenuItemChangedCallback_); }
        }

        public bool CanPasteSlot
        {
            get { return canPasteSlot_; }
            set { Set(ref canPasteSlot_, value, canPasteSlotChangedCallback_); }
        }

        public bool CanCopySlot
        {
            get { return canCopySlot_; }
            set { Set(ref canCopySlot_, value, canCopySlotChangedCallback_); }
        }

        public bool CanCreateImageSlot
        {
            get { return canCreateImageSlot_; }
            set { Set(ref canCreateImageSlot_, value, canCreateImageSlotChangedCallback_); }
        }

        public bool CanDeleteSlot
        {
            get { return canDeleteSlot_; }
            set { Set(ref canDeleteSlot_, value, canDeleteSlotChangedCallback_); }
        }

        public bool CanRotateSlotRight
        {
            get { return canRotateSlotRight_; }
            set { Set(ref canRotateSlotRight_, value, canRotateSlotRightChangedCallback_); }
        }

        public bool CanRotateSlotLeft
        {
            get { return canRotateSlotLeft_; }
            set { Set(ref canRotateSlotLeft_, value, canRotateSlotLeftChangedCallback_); }
        }

        /// <summary>
        /// Pairs with BingToFront below, which calls ChangeSlotOrder(true) without reading this
        /// flag.
        /// </summary>
        public bool CanBingToFront
        {
            get { return canBingToFront_; }
            set { Set(ref canBingToFront_, value, canBingToFrontChangedCallback_); }
        }

        public bool CanSendToBack
        {
            get { return canSendToBack_; }
            set { Set(ref canSendToBack_, value, canSendToBackChangedCallback_); }
        }

        /// <summary>
        /// StartPrint goes to ConfirmPrint without reading IsPrintEnable.
        /// </summary>
        public bool IsPrintEnable
        {
            get { return isPrintEnable_; }
            set { Set(ref isPrintEnable_, value, isPrintEnableChangedCallback_); }
        }

        public bool CanPageAdd
        {
            get { return canPageAdd_; }
            set { Set(ref canPageAdd_, value, canPageAddChangedCallback_); }
        }

        public bool CanPageDelete
        {
            get { return canPageDelete_; }
            set { Set(ref canPageDelete_, value, canPageDeleteChangedCallback_); }
        }

        public bool CanZoomOut
        {
            get { return canZoomOut_; }
            set { Set(ref canZoomOut_, value, canZoomOutChangedCallback_); }
        }

        public bool CanZoomIn
        {
            get { return canZoomIn_; }
            set { Set(ref canZoomIn_, value, canZoomInChangedCallback_); }
        }

        /// <summary>
        /// GotoPreviousPage and GotoNextPage do not consult these flags, so a caller that ignores
        /// them can ask for a page index past either end.
        /// </summary>
        public bool CanGotoPreviousPage
        {
            get { return canGotoPreviousPage_; }
            set { Set(ref canGotoPreviousPage_, value, canGotoPreviousPageChangedCallback_); }
        }

        public bool CanGotoNextPage
        {
            get { return canGotoNextPage_; }
            set { Set(ref canGotoNextPage_, value, canGotoNextPageChangedCallback_); }
        }

        public bool CanAutoArrangeSlots
        {
            get { return canAutoArrangeSlots_; }
            set { Set(ref canAutoArrangeSlots_, value, canAutoArrangeSlotsChangedCallback_); }
        }

        public bool CanDeleteThumbnail
        {
            get { return canDeleteThumbnail_; }
            set { Set(ref canDeleteThumbnail_, value, canDeleteThumbnailChangedCallback_); }
        }

        /// <summary>True when shown (the link hands the view Visible), false when collapsed.</summary>
        public bool IsVisibleThumbnailContextMenu
        {
            get { return isVisibleThumbnailContextMenu_; }
            set { Set(ref isVisibleThumbnailContextMenu_, value, isVisibleThumbnailContextMenuChangedCallback_); }
        }

        public bool CanAlignSlotCenter
        {
            get { return canAlignSlotCenter_; }
            set { Set(ref canAlignSlotCenter_, value, canAlignSlotCenterChangedCallback_); }
        }

        public bool CanAlignSlotHorizontalCenter
        {
            get { return canAlignSlotHorizontalCenter_; }
            set { Set(ref canAlignSlotHorizontalCenter_, value, canAlignSlotHorizontalCenterChangedCallback_); }
        }

        public bool CanAlignSlotVerticalCenter
        {
            get { return canAlignSlotVerticalCenter_; }
            set { Set(ref canAlignSlotVerticalCenter_, value, canAlignSlotVerticalCenterChangedCallback_); }
        }

        public bool CanUndoAction
        {
            get { return canUndoAction_; }
            set { Set(ref canUndoAction_, value, canUndoActionChangedCallback_); }
        }

        public bool CanRedoAction
        {
            get { return canRedoAction_; }
            set { Set(ref canRedoAction_, value, canRedoActionChangedCallback_); }
        }

        public bool CanSelectAllSlot
        {
            get { return canSelectAllSlot_; }
            set { Set(ref canSelectAllSlot_, value, canSelectAllSlotChangedCallback_); }
        }

        public bool CanDeselectAllSlot
        {
            get { return canDeselectAllSlot_; }
            set { Set(ref canDeselectAllSlot_, value, canDeselectAllSlotChangedCallback_); }
        }

        public int MouseCursorType
        {
            get { return mouseCursorType_; }
            set { Set(ref mouseCursorType_, value, mouseCursorTypeChangedCallback_); }
        }

        /// <summary>Makes the PrinterStatusWindow's model; it is announced through its Constructed callback and PrinterStatusWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPrinterStatusWindow()
        {
            // A new model is made when none is held, or when the held one reports IsClosed; in
            // that case the new model replaces the old. While a window is open and not closed, the
            // call returns without change.
            if (printerStatusWindow_ == null || printerStatusWindow_.IsClosed)
            {
                // The printer passed is the one current at opening, possibly null. A later change
                // to CurrentPrinter goes to the property and is not passed to this model by this
                // class.
                PrinterStatusWindow = Construct(new PrinterStatusWindowPresentationModel(currentPrinter_));
            }
        }

        /// <summary>Ends the PrinterStatusWindow's model (its Destructing callback fires) and clears PrinterStatusWindow.</summary>
        public void ClosePrinterStatusWindow()
        {
            // The model is read once into a local, so Destruct runs on the one held when Close was
            // called.
            var window = printerStatusWindow_;
            // With nothing held, Close does nothing, so calling it twice or before Open is
            // harmless.
            if (window != null)
            {
                // Destruct comes before clearing, so by the time the property's changed callback
                // is handed null, the model has already been ended.
                window.Destruct();
                PrinterStatusWindow = null;
            }
        }

        /// <summary>Makes the PrinterSearchWindow's model; it is announced through its Constructed callback and PrinterSearchWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPrinterSearchWindow()
        {
            // Same open rule as the status window. The search window's model takes no arguments
            // from the main window.
            if (printerSearchWindow_ == null || printerSearchWindow_.IsClosed)
            {
                PrinterSearchWindow = Construct(new PrinterSearchWindowPresentationModel());
            }
        }

        /// <summary>Ends the PrinterSearchWindow's model (its Destructing callback fires) and clears PrinterSearchWindow.</summary>
        public void ClosePrinterSearchWindow()
        {
            // Same close order as the status window: read once, Destruct, then clear.
            var window = printerSearchWindow_;
            if (window != null)
            {
                window.Destruct();
                PrinterSearchWindow = null;
            }
        }

        /// <summary>Makes the PrinterRemoveWindow's model; it is announced through its Constructed callback and PrinterRemoveWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPrinterRemoveWindow()
        {
            if (printerRemoveWindow_ == null || printerRemoveWindow_.IsClosed)
            {
                // The remove window gets the list object held in registeredPrinterItems_ at this
                // moment. A later replacement of RegisteredPrinterItems does not change what was
                // passed.
                PrinterRemoveWindow = Construct(new PrinterRemoveWindowPresentationModel(registeredPrinterItems_));
            }
        }

        /// <summary>Ends the PrinterRemoveWindow's model (its Destructing callback fires) and clears PrinterRemoveWindow.</summary>
        public void ClosePrinterRemoveWindow()
        {
            var window = printerRemoveWindow_;
            if (window != null)
            {
                window.Destruct();
                PrinterRemoveWindow = null;
            }
        }

        /// <summary>Makes the OtherSettingsWindow's model; it is announced through its Constructed callback, its layout settings are loaded (they read the main window's print settings), then OtherSettingsWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenOtherSettingsWindow()
        {
            if (otherSettingsWindow_ == null || otherSettingsWindow_.IsClosed)
            {
                // The model is kept in a local until Load has run. That way, the property's
                // changed callback is only handed a window whose layout settings are already
                // loaded. Assigning first would announce a window whose settings are not yet read.
                var window = Construct(new OtherSettingsWindowPresentationModel());
                window.LayoutSettingsInfo.Load();
                OtherSettingsWindow = window;
            }
        }

        /// <summary>Ends the OtherSettingsWindow's model (its Destructing callback fires) and clears OtherSettingsWindow.</summary>
        public void CloseOtherSettingsWindow()
        {
            // Closing does not save or reload the layout settings here; it only destructs the
            // model and clears the property.
            var window = otherSettingsWindow_;
            if (window != null)
            {
                window.Destruct();
                OtherSettingsWindow = null;
            }
        }

        /// <summary>Makes the FavoriteRegisterWindow's model; it is announced through its Constructed callback and FavoriteRegisterWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenFavoriteRegisterWindow()
        {
            // Same guard as the other windows: at most one favorite register model is held, and it
            // is replaced only once it reports IsClosed.
            if (favoriteRegisterWindow_ == null || favoriteRegisterWindow_.IsClosed)
            {
                FavoriteRegisterWindow = Construct(new FavoriteRegisterWindowPresentationModel());
            }
        }

        /// <summary>Ends the FavoriteRegisterWindow's model (its Destructing callback fires) and clears FavoriteRegisterWindow.</summary>
        public void CloseFavoriteRegisterWindow()
        {
            var window = favoriteRegisterWindow_;
            if (window != null)
            {
                window.Destruct();
                FavoriteRegisterWindow = null;
            }
        }

        /// <summary>Makes the PrintConfirmWindow's model; it is announced through its Constructed callback and PrintConfirmWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPrintConfirmWindow()
        {
            // The confirm window opened here is also the one StartPrint reaches through
            // ConfirmPrint, so a second print request while it is open does not make a second
            // model.
            if (printConfirmWindow_ == null || printConfirmWindow_.IsClosed)
            {
                PrintConfirmWindow = Construct(new PrintConfirmWindowPresentationModel());
            }
        }

        /// <summary>Ends the PrintConfirmWindow's model (its Destructing callback fires) and clears PrintConfirmWindow.</summary>
        public void ClosePrintConfirmWindow()
        {
            var window = printConfirmWindow_;
            if (window != null)
            {
                window.Destruct();
                PrintConfirmWindow = null;
            }
        }

        /// <summary>Makes the PrintHistoryWindow's model; it is announced through its Constructed callback and PrintHistoryWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPrintHistoryWindow()
        {
            if (printHistoryWindow_ == null || printHistoryWindow_.IsClosed)
            {
                PrintHistoryWindow = Construct(new PrintHistoryWindowPresentationModel());
            }
        }

        /// <summary>Ends the PrintHistoryWindow's model (its Destructing callback fires) and clears PrintHistoryWindow.</summary>
        public void ClosePrintHistoryWindow()
        {
            var window = printHistoryWindow_;
            if (window != null)
            {
                window.Destruct();
                PrintHistoryWindow = null;
            }
        }

        /// <summary>Makes the PrintProgressWindow's model; it is announced through its Constructed callback and PrintProgressWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPrintProgressWindow()
        {
            // As with the other windows, a progress model that reports IsClosed but was not
            // cleared is replaced on the next call.
            if (printProgressWindow_ == null || printProgressWindow_.IsClosed)
            {
                PrintProgressWindow = Construct(new PrintProgressWindowPresentationModel());
            }
        }

        /// <summary>Ends the PrintProgressWindow's model (its Destructing callback fires) and clears PrintProgressWindow.</summary>
        public void ClosePrintProgressWindow()
        {
            var window = printProgressWindow_;
            if (window != null)
            {
                window.Destruct();
                PrintProgressWindow = null;
            }
        }

        /// <summary>Makes the PrivacyPolicyWindow's model; it is announced through its Constructed callback and PrivacyPolicyWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPrivacyPolicyWindow()
        {
            // ShowPrivacyPolicy reaches this method too, so both entry points share the
            // one-open-window guard.
            if (privacyPolicyWindow_ == null || privacyPolicyWindow_.IsClosed)
            {
                PrivacyPolicyWindow = Construct(new PrivacyPolicyWindowPresentationModel());
            }
        }

        /// <summary>Ends the PrivacyPolicyWindow's model (its Destructing callback fires) and clears PrivacyPolicyWindow.</summary>
        public void ClosePrivacyPolicyWindow()
        {
            var window = privacyPolicyWindow_;
            if (window != null)
            {
                window.Destruct();
                PrivacyPolicyWindow = null;
            }
        }

        /// <summary>The privacy policy is shown in its own window.</summary>
        public void ShowPrivacyPolicy()
        {
            // Only an alias of OpenPrivacyPolicyWindow, so it also does nothing while that window
            // is open.
            OpenPrivacyPolicyWindow();
        }

        /// <summary>Shows or folds the settings area.</summary>
        public void SwitchSettingsAreaDeployed()
        {
            // Toggles from the field, so two calls return to the start. It does not touch the
            // print settings expansion that ShowPrintSettings sets.
            IsSettingsAreaDeployed = !isSettingsAreaDeployed_;
        }

        /// <summary>Shows or folds the thumbnail area.</summary>
        public void SwitchThumbnailAreaDeployed()
        {
            // The thumbnail area starts deployed, so the first call folds it and the second shows
            // it again.
            IsThumbnailAreaDeployed = !isThumbnailAreaDeployed_;
        }

        /// <summary>
        /// Opens the instructions for use that the preferences name (Help.Manual), or else the manual
        /// shipped with the editor, through the shell.
        /// </summary>
        public void ShowInstructions()
        {
            OpenManual();
        }

        public void ShowPrintSettings()
        {
            // The settings area is deployed before the print settings area is expanded, so the
            // expanded section is not left inside a folded area. The deploy step runs even when
            // the area is already deployed.
            IsSettingsAreaDeployed = true;
            BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.IsExpanded = true;
        }

        public void PrinterSelectionChanged()
        {
            // Hands ChoosePrinter whatever CurrentPrinter holds at call time, null included.
            ChoosePrinter(CurrentPrinter);
        }

        public void UpdatePaperInfo()
        {
            // With no current printer, null is passed as the capabilities rather than reading
            // Capabilities through a null reference.
            BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.ApplyCapabilities(currentPrinter_ == null ? null : currentPrinter_.Capabilities);
        }

        public void StartPrint()
        {
            // Printing starts with confirmation through ConfirmPrint rather than printing at once.
            ConfirmPrint();
        }

        /// <summary>Draws the preview and the open correction window again for the new monitor profile.</summary>
        public void SystemDidChangeMonitorProfile()
        {
            RedrawForMonitorProfile();
        }

        public void FavoriteSelectChanged()
        {
            // ApplyCurrentFavorite takes no argument, so the favorite to apply must already be
            // stored when this runs.
            ApplyCurrentFavorite();
        }

        public void AlignSlotCenter()
        {
            // The two flags follow the method names: the first is true for the horizontal center,
            // the second for the vertical, and both are true for the center. For example,
            // AlignSlotHorizontalCenter passes (true, false).
            AlignSelectedSlots(true, true);
        }

        public void AlignSlotHorizontalCenter()
        {
            AlignSelectedSlots(true, false);
        }

        public void AlignSlotVerticalCenter()
        {
            AlignSelectedSlots(false, true);
        }

        public void AutoArrangeSlots()
        {
            // Auto arrange passes no options; the grid placement is wholly up to
            // ArrangeSlotsInGrid.
            ArrangeSlotsInGrid();
        }

        public void BingToFront()
        {
            // One helper serves both directions: true here for front, false in SendToBack for
            // back.
            ChangeSlotOrder(true);
        }

        public void SendToBack()
        {
            ChangeSlotOrder(false);
        }

        public void PageAdd()
        {
            // Page add and delete go to AddPage and DeleteCurrentPage without reading CanPageAdd
            // or CanPageDelete.
            AddPage();
        }

        public void PageDelete()
        {
            DeleteCurrentPage();
        }

        public void GotoNextPage()
        {
            // No bounds check happens here: on the last page this passes one past it to GotoPage.
            GotoPage(Document.CurrentPageIndex + 1);
        }

        public void GotoPreviousPage()
        {
            // On the first page, index 0, this passes -1 to GotoPage.
            GotoPage(Document.CurrentPageIndex - 1);
        }

        public void ZoomIn()
        {
            // Zooming belongs wholly to the preview area; the main window only forwards, and
            // CanZoomIn and CanZoomOut are not read.
            PreviewArea.ZoomIn();
        }

        public void ZoomOut()
        {
            PreviewArea.ZoomOut();
        }

        public void SetZoomPreset25()
        {
            // Presets 0 to 5 follow the method names in order: 25, 50, 75, 100, 200 and 400. The
            // two fit modes use the named constants ZoomPresetAllDisplay and ZoomPresetWidthFit
            // instead of further numbers.
            PreviewArea.SetZoomPreset(0);
        }

        public void SetZoomPreset50()
        {
            PreviewArea.SetZoomPreset(1);
        }

        public void SetZoomPreset75()
        {
            PreviewArea.SetZoomPreset(2);
        }

        public void SetZoomPreset100()
        {
            PreviewArea.SetZoomPreset(3);
        }

        public void SetZoomPreset200()
        {
            PreviewArea.SetZoomPreset(4);
        }

        public void SetZoomPreset400()
        {
            PreviewArea.SetZoomPreset(5);
        }

        public void SetZoomPresetAllDisplay()
        {
            PreviewArea.SetZoomPreset(PreviewAreaPresentationModel.ZoomPresetAllDisplay);
        }

        public void SetZoomPresetWidthFit()
        {
            PreviewArea.SetZoomPreset(PreviewAreaPresentationModel.ZoomPresetWidthFit);
        }

        public void CopySlot()
        {
            // Copy and paste are separate helpers. Neither reads CanCopySlot or CanPasteSlot here.
            CopySelectedSlots();
        }

        public void PasteSlot()
        {
            PasteSlots();
        }

        public void CreateImageSlot()
        {
            AddEmptySlot();
        }

        public void DeleteSlot()
        {
            // Hands ChangeSelectedSlots a lambda that removes a given slot from the current page's
            // Slots. Document.CurrentPage is read anew on every call of the lambda, and the result
            // of Remove is dropped.
            ChangeSelectedSlots(slot => Document.CurrentPage.Slots.Remove(slot));
        }

        public void RotateSlotLeft()
        {
            // Adding 3 modulo 4 steps back by one without going below 0 for a Rotation of 0 to 3:
            // 0 becomes 3, and 2 becomes 1.
            ChangeSelectedSlots(slot => slot.Rotation = (slot.Rotation + 3) % 4);
        }

        public void RotateSlotRight()
        {
            // One step forward modulo 4: 3 wraps to 0, so four calls bring a slot back to where it
            // started.
            ChangeSelectedSlots(slot => slot.Rotation = (slot.Rotation + 1) % 4);
        }

        public void SelectAllSlot()
        {
            // One helper with a flag: true selects every slot, and false in DeselectAllSlot clears
            // the selection.
            SelectAllSlots(true);
        }

        public void DeselectAllSlot()
        {
            SelectAllSlots(false);
        }

        public void UndoAction()
        {
            // Undo and redo go straight to the document, past every area. CanUndoAction and
            // CanRedoAction are not checked here.
            Document.Undo();
        }

        public void RedoAction()
        {
            Document.Redo();
        }

        public void OpenImageFile()
        {
            // Asking for files is left to AskAndOpenImages. Dropped files skip the asking step and
            // go to OpenImages in AcceptDropImageFile.
            AskAndOpenImages();
        }

        public void DeleteThumbnail()
        {
            DeleteSelectedImages();
        }

        public void SortByDefaults()
        {
            // Each sort command passes a different ordering to SortImages: InOpenOrder, ByDate,
            // ByName, PortraitsFirst and Reversed. The sorting itself is done in SortImages.
            SortImages(InOpenOrder);
        }

        public void SortByDate()
        {
            SortImages(ByDate);
        }

        public void SortByName()
        {
            SortImages(ByName);
        }

        public void SortByOrientation()
        {
            // Sorting by orientation always puts portraits first; no command here sorts the other
            // way round.
            SortImages(PortraitsFirst);
        }

        public void SortByReversing()
        {
            SortImages(Reversed);
        }

        /// <summary>A drag over the window outside the preview: files may be dropped (and opened), thumbnails not.</summary>
        public void DraggingOver(DragEventDataPresentationModel dragEventData)
        {
            // Only the second argument differs from AcceptDrop: false while hovering, true on the
            // drop itself.
            PreviewArea.DragImage(dragEventData, false, false);
        }

        /// <summary>A drop on the window outside the preview: files are opened, thumbnails stay where they are.</summary>
        public void AcceptDrop(DragEventDataPresentationModel dragEventData)
        {
            PreviewArea.DragImage(dragEventData, true, false);
        }

        public void DraggingOverImageFile(DragEventDataPresentationModel dragEventData)
        {
            // Image file drags are answered by AnswerImageFileDrag rather than by the preview
            // area.
            AnswerImageFileDrag(dragEventData);
        }

        public void AcceptDropImageFile(DragEventDataPresentationModel dragEventData)
        {
            // The dropped Files go straight to OpenImages without passing through
            // PreviewArea.DragImage. Since Files is read directly, a null dragEventData throws
            // here.
            OpenImages(dragEventData.Files);
        }
    }
}
