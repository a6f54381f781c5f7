/*
 * Exposes the main window's presentation model to the view as bindable properties and
 * parameterless commands. Every member fetches the typed model through MainWindowModel and
 * forwards to it, so the link keeps no state of its own. Child panels, areas and sub-windows are
 * converted between model and link objects with LinkOf and ModelOf, and lists are copied element
 * by element in both directions. Boolean flags meant for visibility become WPF Visibility values,
 * and drag arguments are converted to their models before forwarding.
 */
using System.Collections.ObjectModel;
using System.Windows;

using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// The main window's properties and commands: each reads, writes or calls its model
    /// (<see cref="MainWindowPresentationModel"/>).
    /// </summary>
    public partial class MainWindowPresentationModelLink
    {
        private MainWindowPresentationModel MainWindowModel
        {
            // ModelAs is called again on each access rather than cached, and every member below
            // reaches the model through this one conversion.
            get { return ModelAs<MainWindowPresentationModel>(); }
        }

        /// <summary>
        /// The getter and setter mirror each other. The getter wraps the model's panel through
        /// LinkOf, and the setter unwraps the assigned link through ModelOf before storing it in
        /// the model. The same pattern holds for every panel, area and sub-window property below.
        /// </summary>
        public GALNENIA.ViewModel.UserControls.BasicSettingsPanelUserControlPresentationModelLink BasicSettingsPanelUserControlViewModel
        {
            get { return LinkOf<GALNENIA.ViewModel.UserControls.BasicSettingsPanelUserControlPresentationModelLink>(MainWindowModel.BasicSettingsPanelUserControlViewModel); }
            set { MainWindowModel.BasicSettingsPanelUserControlViewModel = ModelOf<BasicSettingsPanelUserControlPresentationModel>(value); }
        }

        public GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink ColorSettingsPanelUserControlViewModel
        {
            get { return LinkOf<GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink>(MainWindowModel.ColorSettingsPanelUserControlViewModel); }
            set { MainWindowModel.ColorSettingsPanelUserControlViewModel = ModelOf<ColorSettingsPanelUserControlPresentationModel>(value); }
        }

        /// <summary>
        /// The area links live in GALNENIA.ViewModel.Areas, while the element and window links come
        /// from this namespace. Changing a link type here means changing both the LinkOf and
        /// ModelOf type arguments.
        /// </summary>
        public GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink LayoutSettingsArea
        {
            get { return LinkOf<GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink>(MainWindowModel.LayoutSettingsArea); }
            set { MainWindowModel.LayoutSettingsArea = ModelOf<LayoutSettingsAreaPresentationModel>(value); }
        }

        public GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink ToolBarArea
        {
            get { return LinkOf<GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink>(MainWindowModel.ToolBarArea); }
            set { MainWindowModel.ToolBarArea = ModelOf<ToolBarAreaPresentationModel>(value); }
        }

        public GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink ThumbnailArea
        {
            get { return LinkOf<GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink>(MainWindowModel.ThumbnailArea); }
            set { MainWindowModel.ThumbnailArea = ModelOf<ThumbnailAreaPresentationModel>(value); }
        }

        public GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink PreviewArea
        {
            get { return LinkOf<GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink>(MainWindowModel.PreviewArea); }
            set { MainWindowModel.PreviewArea = ModelOf<PreviewAreaPresentationModel>(value); }
        }

        /// <summary>
        /// PrintMode has no setter, so the print mode can only change on the model side.
        /// NumberOfCopy below, by contrast, can be written by the view.
        /// </summary>
        public int PrintMode
        {
            get { return MainWindowModel.PrintMode; }
        }

        public int NumberOfCopy
        {
            get { return MainWindowModel.NumberOfCopy; }
            // The copy count is forwarded as given, with no lower or upper bound applied in this
            // link.
            set { MainWindowModel.NumberOfCopy = value; }
        }

        public ObservableCollection<TypeInfoPresentationModelLink> Types
        {
            // Every read builds a fresh ObservableCollection, so two reads give two distinct
            // instances with the same items. Edits to a returned collection never reach the model.
            get
            {
                var links = new ObservableCollection<TypeInfoPresentationModelLink>();
                foreach (var item in MainWindowModel.Types)
                {
                    links.Add(LinkOf<TypeInfoPresentationModelLink>(item));
                }
                return links;
            }
            set
            {
                // The setter always builds a new list, so the model never receives the caller's
                // collection object itself.
                var models = new System.Collections.Generic.List<TypeInfoPresentationModel>();
                // A null value skips the loop and stores an empty list, so assigning null clears
                // the model's types instead of passing null. For example, a two-item collection
                // stores a two-item list in the same order.
                if (value != null)
                {
                    foreach (var link in value)
                    {
                        models.Add(ModelOf<TypeInfoPresentationModel>(link));
                    }
                }
                // The whole list is replaced in one assignment rather than edited in place.
                MainWindowModel.Types = models;
            }
        }

        public TypeInfoPresentationModelLink CurrentType
        {
            // CurrentType is converted on its own and is not checked against Types here. Any
            // consistency between the two is outside this link.
            get { return LinkOf<TypeInfoPresentationModelLink>(MainWindowModel.CurrentType); }
            set { MainWindowModel.CurrentType = ModelOf<TypeInfoPresentationModel>(value); }
        }

        public ObservableCollection<FavoriteInfoPresentationModelLink> FavoriteItems
        {
            // Like Types, this getter builds a new collection of FavoriteInfoPresentationModelLink
            // from the model's list on every read.
            get
            {
                var links = new ObservableCollection<FavoriteInfoPresentationModelLink>();
                foreach (var item in MainWindowModel.FavoriteItems)
                {
                    links.Add(LinkOf<FavoriteInfoPresentationModelLink>(item));
                }
                return links;
            }
            set
            {
                // As with Types, null becomes an empty list, so assigning null removes every
                // favorite from the model.
                var models = new System.Collections.Generic.List<FavoriteInfoPresentationModel>();
                if (value != null)
                {
                    foreach (var link in value)
                    {
                        models.Add(ModelOf<FavoriteInfoPresentationModel>(link));
                    }
                }
                MainWindowModel.FavoriteItems = models;
            }
        }

        public FavoriteInfoPresentationModelLink CurrentFavorite
        {
            // CurrentFavorite and CurrentFavoriteIndex are separate pass-throughs. Setting one
            // here does not update the other, and this link does nothing to keep them in step.
            get { return LinkOf<FavoriteInfoPresentationModelLink>(MainWindowModel.CurrentFavorite); }
            set { MainWindowModel.CurrentFavorite = ModelOf<FavoriteInfoPresentationModel>(value); }
        }

        public int CurrentFavoriteIndex
        {
            get { return MainWindowModel.CurrentFavoriteIndex; }
            set { MainWindowModel.CurrentFavoriteIndex = value; }
        }

        public PrinterInfoPresentationModelLink CurrentPrinter
        {
            get { return LinkOf<PrinterInfoPresentationModelLink>(MainWindowModel.CurrentPrinter); }
            set { MainWindowModel.CurrentPrinter = ModelOf<PrinterInfoPresentationModel>(value); }
        }

        public ObservableCollection<PrinterInfoPresentationModelLink> RegisteredPrinterItems
        {
            // Registered printers use the same fresh-copy read. A view bound to this list sees
            // model changes only when it reads the property again.
            get
            {
                var links = new ObservableCollection<PrinterInfoPresentationModelLink>();
                foreach (var item in MainWindowModel.RegisteredPrinterItems)
                {
                    links.Add(LinkOf<PrinterInfoPresentationModelLink>(item));
                }
                return links;
            }
            set
            {
                // Null again becomes an empty list, which empties the model's registered printers.
                var models = new System.Collections.Generic.List<PrinterInfoPresentationModel>();
                if (value != null)
                {
                    foreach (var link in value)
                    {
                        models.Add(ModelOf<PrinterInfoPresentationModel>(link));
                    }
                }
                MainWindowModel.RegisteredPrinterItems = models;
            }
        }

        /// <summary>
        /// The sub-window links here are separate from the Open...Window commands further down.
        /// Those commands take no arguments and only forward to the model.
        /// </summary>
        public PrinterStatusWindowPresentationModelLink PrinterStatusWindow
        {
            get { return LinkOf<PrinterStatusWindowPresentationModelLink>(MainWindowModel.PrinterStatusWindow); }
            set { MainWindowModel.PrinterStatusWindow = ModelOf<PrinterStatusWindowPresentationModel>(value); }
        }

        public PrinterSearchWindowPresentationModelLink PrinterSearchWindow
        {
            get { return LinkOf<PrinterSearchWindowPresentationModelLink>(MainWindowModel.PrinterSearchWindow); }
            set { MainWindowModel.PrinterSearchWindow = ModelOf<PrinterSearchWindowPresentationModel>(value); }
        }

        public PrinterRemoveWindowPresentationModelLink PrinterRemoveWindow
        {
            get { return LinkOf<PrinterRemoveWindowPresentationModelLink>(MainWindowModel.PrinterRemoveWindow); }
            set { MainWindowModel.PrinterRemoveWindow = ModelOf<PrinterRemoveWindowPresentationModel>(value); }
        }

        public OtherSettingsWindowPresentationModelLink OtherSettingsWindow
        {
            get { return LinkOf<OtherSettingsWindowPresentationModelLink>(MainWindowModel.OtherSettingsWindow); }
            set { MainWindowModel.OtherSettingsWindow = ModelOf<OtherSettingsWindowPresentationModel>(value); }
        }

        public FavoriteRegisterWindowPresentationModelLink FavoriteRegisterWindow
        {
            get { return LinkOf<FavoriteRegisterWindowPresentationModelLink>(MainWindowModel.FavoriteRegisterWindow); }
            set { MainWindowModel.FavoriteRegisterWindow = ModelOf<FavoriteRegisterWindowPresentationModel>(value); }
        }

        public PrintConfirmWindowPresentationModelLink PrintConfirmWindow
        {
            get { return LinkOf<PrintConfirmWindowPresentationModelLink>(MainWindowModel.PrintConfirmWindow); }
            set { MainWindowModel.PrintConfirmWindow = ModelOf<PrintConfirmWindowPresentationModel>(value); }
        }

        public PrintHistoryWindowPresentationModelLink PrintHistoryWindow
        {
            get { return LinkOf<PrintHistoryWindowPresentationModelLink>(MainWindowModel.PrintHistoryWindow); }
            set { MainWindowModel.PrintHistoryWindow = ModelOf<PrintHistoryWindowPresentationModel>(value); }
        }

        public PrintProgressWindowPresentationModelLink PrintProgressWindow
        {
            get { return LinkOf<PrintProgressWindowPresentationModelLink>(MainWindowModel.PrintProgressWindow); }
            set { MainWindowModel.PrintProgressWindow = ModelOf<PrintProgressWindowPresentationModel>(value); }
        }

        public PrivacyPolicyWindowPresentationModelLink PrivacyPolicyWindow
        {
            get { return LinkOf<PrivacyPolicyWindowPresentationModelLink>(MainWindowModel.PrivacyPolicyWindow); }
            set { MainWindowModel.PrivacyPolicyWindow = ModelOf<PrivacyPolicyWindowPresentationModel>(value); }
        }

        /// <summary>
        /// CanOpenImageFile and the CanSortBy... flags have setters, so the view may write them
        /// back. The slot, page and zoom flags further down are read-only.
        /// </summary>
        public bool CanOpenImageFile
        {
            get { return MainWindowModel.CanOpenImageFile; }
            set { MainWindowModel.CanOpenImageFile = value; }
        }

        public bool CanSortByDefaults
        {
            get { return MainWindowModel.CanSortByDefaults; }
            set { MainWindowModel.CanSortByDefaults = value; }
        }

        public bool CanSortByDate
        {
            get { return MainWindowModel.CanSortByDate; }
            set { MainWindowModel.CanSortByDate = value; }
        }

        public bool CanSortByName
        {
            get { return MainWindowModel.CanSortByName; }
            set { MainWindowModel.CanSortByName = value; }
        }

        public bool CanSortByOrientation
        {
            get { return MainWindowModel.CanSortByOrientation; }
            set { MainWindowModel.CanSortByOrientation = value; }
        }

        public bool CanSortByReversing
        {
            get { return MainWindowModel.CanSortByReversing; }
            set { MainWindowModel.CanSortByReversing = value; }
        }

        /// <summary>
        /// Layout and orientation are plain integers forwarded unchanged, and this link gives no
        /// meaning to particular values.
        /// </summary>
        public int CurrentLayout
        {
            get { return MainWindowModel.CurrentLayout; }
            set { MainWindowModel.CurrentLayout = value; }
        }

        public int Orientation
        {
            get { return MainWindowModel.Orientation; }
            set { MainWindowModel.Orientation = value; }
        }

        /// <summary>
        /// The expanded and deployed flags can be written here directly. IsThumbnailAreaDeployed
        /// and IsSettingsAreaDeployed can also be flipped through SwitchThumbnailAreaDeployed and
        /// SwitchSettingsAreaDeployed below.
        /// </summary>
        public bool IsFavoriteAreaExpanded
        {
            get { return MainWindowModel.IsFavoriteAreaExpanded; }
            set { MainWindowModel.IsFavoriteAreaExpanded = value; }
        }

        public bool IsThumbnailAreaDeployed
        {
            get { return MainWindowModel.IsThumbnailAreaDeployed; }
            set { MainWindowModel.IsThumbnailAreaDeployed = value; }
        }

        public bool IsSettingsAreaDeployed
        {
            get { return MainWindowModel.IsSettingsAreaDeployed; }
            set { MainWindowModel.IsSettingsAreaDeployed = value; }
        }

        public Visibility IsVisiblePrivacyPolicy
        {
            // Maps the model's flag to WPF visibility: true gives Visible and false gives
            // Collapsed. Collapsed also gives up the element's layout space, whereas Hidden would
            // leave a blank.
            get { return MainWindowModel.IsVisiblePrivacyPolicy ? Visibility.Visible : Visibility.Collapsed; }
        }

        public Visibility IsVisiblePrivacyPolicyMenuItem
        {
            // Uses the same true-to-Visible, false-to-Collapsed mapping, but reads its own model
            // flag. The menu item and the privacy policy content can therefore be shown
            // independently.
            get { return MainWindowModel.IsVisiblePrivacyPolicyMenuItem ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool CanPasteSlot
        {
            // These enablement flags have no setters, so the view can only read them; each value
            // comes from the model.
            get { return MainWindowModel.CanPasteSlot; }
        }

        public bool CanCopySlot
        {
            get { return MainWindowModel.CanCopySlot; }
        }

        public bool CanCreateImageSlot
        {
            get { return MainWindowModel.CanCreateImageSlot; }
        }

        public bool CanDeleteSlot
        {
            get { return MainWindowModel.CanDeleteSlot; }
        }

        public bool CanRotateSlotRight
        {
            get { return MainWindowModel.CanRotateSlotRight; }
        }

        public bool CanRotateSlotLeft
        {
            get { return MainWindowModel.CanRotateSlotLeft; }
        }

        public bool CanBingToFront
        {
            get { return MainWindowModel.CanBingToFront; }
        }

        public bool CanSendToBack
        {
            get { return MainWindowModel.CanSendToBack; }
        }

        public bool IsPrintEnable
        {
            // IsPrintEnable is read-only like the slot flags, and StartPrint below forwards to the
            // model without consulting it.
            get { return MainWindowModel.IsPrintEnable; }
        }

        public bool CanPageAdd
        {
            get { return MainWindowModel.CanPageAdd; }
        }

        public bool CanPageDelete
        {
            get { return MainWindowModel.CanPageDelete; }
        }

        public bool CanZoomOut
        {
            get { return MainWindowModel.CanZoomOut; }
        }

        public bool CanZoomIn
        {
            get { return MainWindowModel.CanZoomIn; }
        }

        public bool CanGotoPreviousPage
        {
            get { return MainWindowModel.CanGotoPreviousPage; }
        }

        public bool CanGotoNextPage
        {
            get { return MainWindowModel.CanGotoNextPage; }
        }

        public bool CanAutoArrangeSlots
        {
            get { return MainWindowModel.CanAutoArrangeSlots; }
        }

        public bool CanDeleteThumbnail
        {
            // From CanPasteSlot on, this is the only Can... flag with a setter, so the view can
            // change whether deleting a thumbnail is allowed.
            get { return MainWindowModel.CanDeleteThumbnail; }
            set { MainWindowModel.CanDeleteThumbnail = value; }
        }

        public Visibility IsVisibleThumbnailContextMenu
        {
            // Converted with the same Visible/Collapsed rule as the privacy policy flags.
            get { return MainWindowModel.IsVisibleThumbnailContextMenu ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool CanAlignSlotCenter
        {
            get { return MainWindowModel.CanAlignSlotCenter; }
        }

        public bool CanAlignSlotHorizontalCenter
        {
            get { return MainWindowModel.CanAlignSlotHorizontalCenter; }
        }

        public bool CanAlignSlotVerticalCenter
        {
            get { return MainWindowModel.CanAlignSlotVerticalCenter; }
        }

        public bool CanUndoAction
        {
            // Undo and redo availability come straight from the model. UndoAction and RedoAction
            // below forward without checking these flags.
            get { return MainWindowModel.CanUndoAction; }
        }

        public bool CanRedoAction
        {
            get { return MainWindowModel.CanRedoAction; }
        }

        public bool CanSelectAllSlot
        {
            get { return MainWindowModel.CanSelectAllSlot; }
        }

        public bool CanDeselectAllSlot
        {
            get { return MainWindowModel.CanDeselectAllSlot; }
        }

        public int MouseCursorType
        {
            // The cursor type is an integer stored in the model and read back unchanged; the link
            // holds no cursor state.
            get { return MainWindowModel.MouseCursorType; }
            set { MainWindowModel.MouseCursorType = value; }
        }

        /// <summary>The window's content has been drawn for the first time.</summary>
        public void ContentRendered()
        {
            // Forwards to the model's WindowContentRendered. The link and model method names
            // differ, which matters when searching for callers.
            MainWindowModel.WindowContentRendered();
        }

        public void OpenPrinterStatusWindow()
        {
            // The Open...Window commands only forward, with no check made here before the model
            // call. The matching window property above is not touched.
            MainWindowModel.OpenPrinterStatusWindow();
        }

        public void OpenPrinterSearchWindow()
        {
            MainWindowModel.OpenPrinterSearchWindow();
        }

        public void OpenPrinterRemoveWindow()
        {
            MainWindowModel.OpenPrinterRemoveWindow();
        }

        public void OpenOtherSettingsWindow()
        {
            MainWindowModel.OpenOtherSettingsWindow();
        }

        public void OpenFavoriteRegisterWindow()
        {
            MainWindowModel.OpenFavoriteRegisterWindow();
        }

        public void OpenPrintConfirmWindow()
        {
            MainWindowModel.OpenPrintConfirmWindow();
        }

        public void OpenPrintHistoryWindow()
        {
            MainWindowModel.OpenPrintHistoryWindow();
        }

        public void OpenPrintProgressWindow()
        {
            MainWindowModel.OpenPrintProgressWindow();
        }

        public void OpenPrivacyPolicyWindow()
        {
            MainWindowModel.OpenPrivacyPolicyWindow();
        }

        public void ShowPrivacyPolicy()
        {
            // ShowPrivacyPolicy and OpenPrivacyPolicyWindow are distinct model calls, and this
            // link does not route one through the other.
            MainWindowModel.ShowPrivacyPolicy();
        }

        public void SwitchSettingsAreaDeployed()
        {
            // Toggles are delegated whole; the link reads neither deployed flag first.
            MainWindowModel.SwitchSettingsAreaDeployed();
        }

        public void SwitchThumbnailAreaDeployed()
        {
            MainWindowModel.SwitchThumbnailAreaDeployed();
        }

        public void ShowInstructions()
        {
            MainWindowModel.ShowInstructions();
        }

        public void ShowPrintSettings()
        {
            MainWindowModel.ShowPrintSettings();
        }

        public void PrinterSelectionChanged()
        {
            // This notification carries no value. Within this link, the selected printer reaches
            // the model only through the CurrentPrinter setter.
            MainWindowModel.PrinterSelectionChanged();
        }

        public void UpdatePaperInfo()
        {
            MainWindowModel.UpdatePaperInfo();
        }

        public void StartPrint()
        {
            MainWindowModel.StartPrint();
        }

        public void SystemDidChangeMonitorProfile()
        {
            MainWindowModel.SystemDidChangeMonitorProfile();
        }

        public void FavoriteSelectChanged()
        {
            // Like PrinterSelectionChanged, this carries no value; within this link, the selection
            // reaches the model through CurrentFavorite or CurrentFavoriteIndex.
            MainWindowModel.FavoriteSelectChanged();
        }

        public void AlignSlotCenter()
        {
            // The align, arrange and z-order commands forward without consulting
            // CanAlignSlotCenter and the other matching flags. Callers that want those guards must
            // check the flags first.
            MainWindowModel.AlignSlotCenter();
        }

        public void AlignSlotHorizontalCenter()
        {
            MainWindowModel.AlignSlotHorizontalCenter();
        }

        public void AlignSlotVerticalCenter()
        {
            MainWindowModel.AlignSlotVerticalCenter();
        }

        public void AutoArrangeSlots()
        {
            MainWindowModel.AutoArrangeSlots();
        }

        public void BingToFront()
        {
            // The name is spelled as in the model and in CanBingToFront. The link method and the
            // model method must be renamed together.
            MainWindowModel.BingToFront();
        }

        public void SendToBack()
        {
            MainWindowModel.SendToBack();
        }

        public void PageAdd()
        {
            // Page commands forward without checking CanPageAdd or CanPageDelete here.
            MainWindowModel.PageAdd();
        }

        public void PageDelete()
        {
            MainWindowModel.PageDelete();
        }

        public void GotoNextPage()
        {
            MainWindowModel.GotoNextPage();
        }

        public void GotoPreviousPage()
        {
            MainWindowModel.GotoPreviousPage();
        }

        public void ZoomIn()
        {
            MainWindowModel.ZoomIn();
        }

        public void ZoomOut()
        {
            MainWindowModel.ZoomOut();
        }

        public void SetZoomPreset25()
        {
            // Each preset calls its own model method and the link computes no zoom factor, so
            // adding a preset means adding a model method too.
            MainWindowModel.SetZoomPreset25();
        }

        public void SetZoomPreset50()
        {
            MainWindowModel.SetZoomPreset50();
        }

        public void SetZoomPreset75()
        {
            MainWindowModel.SetZoomPreset75();
        }

        public void SetZoomPreset100()
        {
            MainWindowModel.SetZoomPreset100();
        }

        public void SetZoomPreset200()
        {
            MainWindowModel.SetZoomPreset200();
        }

        public void SetZoomPreset400()
        {
            MainWindowModel.SetZoomPreset400();
        }

        public void SetZoomPresetAllDisplay()
        {
            // AllDisplay and WidthFit are presets with no number in their names; their sizing is
            // not decided in this link.
            MainWindowModel.SetZoomPresetAllDisplay();
        }

        public void SetZoomPresetWidthFit()
        {
            MainWindowModel.SetZoomPresetWidthFit();
        }

        public void CopySlot()
        {
            // The slot editing commands take no slot argument, so the target slot is not chosen by
            // this link.
            MainWindowModel.CopySlot();
        }

        public void PasteSlot()
        {
            MainWindowModel.PasteSlot();
        }

        public void CreateImageSlot()
        {
            MainWindowModel.CreateImageSlot();
        }

        public void DeleteSlot()
        {
            MainWindowModel.DeleteSlot();
        }

        public void RotateSlotLeft()
        {
            MainWindowModel.RotateSlotLeft();
        }

        public void RotateSlotRight()
        {
            MainWindowModel.RotateSlotRight();
        }

        public void SelectAllSlot()
        {
            MainWindowModel.SelectAllSlot();
        }

        public void DeselectAllSlot()
        {
            MainWindowModel.DeselectAllSlot();
        }

        public void UndoAction()
        {
            MainWindowModel.UndoAction();
        }

        public void RedoAction()
        {
            MainWindowModel.RedoAction();
        }

        public void OpenImageFile()
        {
            // OpenImageFile forwards without checking CanOpenImageFile.
            MainWindowModel.OpenImageFile();
        }

        public void DeleteThumbnail()
        {
            MainWindowModel.DeleteThumbnail();
        }

        public void SortByDefaults()
        {
            // Each sort command is separate: no sort key is passed, and the CanSortBy... flags are
            // not read here.
            MainWindowModel.SortByDefaults();
        }

        public void SortByDate()
        {
            MainWindowModel.SortByDate();
        }

        public void SortByName()
        {
            MainWindowModel.SortByName();
        }

        public void SortByOrientation()
        {
            MainWindowModel.SortByOrientation();
        }

        public void SortByReversing()
        {
            MainWindowModel.SortByReversing();
        }

        public void DraggingOver(DragEventDataPresentationModelLink dragEventData)
        {
            // The drag link is converted to its model with ModelOf before forwarding, so the model
            // never sees the link object. All four drag commands share this conversion.
            MainWindowModel.DraggingOver(ModelOf<DragEventDataPresentationModel>(dragEventData));
        }

        public void AcceptDrop(DragEventDataPresentationModelLink dragEventData)
        {
            MainWindowModel.AcceptDrop(ModelOf<DragEventDataPresentationModel>(dragEventData));
        }

        public void DraggingOverImageFile(DragEventDataPresentationModelLink dragEventData)
        {
            // Same conversion as DraggingOver, forwarded to the image-file variant of the model
            // call.
            MainWindowModel.DraggingOverImageFile(ModelOf<DragEventDataPresentationModel>(dragEventData));
        }

        public void AcceptDropImageFile(DragEventDataPresentationModelLink dragEventData)
        {
            MainWindowModel.AcceptDropImageFile(ModelOf<DragEventDataPresentationModel>(dragEventData));
        }
    }
}
