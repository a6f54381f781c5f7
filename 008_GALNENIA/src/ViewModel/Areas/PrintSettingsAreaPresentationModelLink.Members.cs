/*
 * Exposes the print settings model to WPF binding. Each property reads or writes the model that
 * PrintSettingsAreaModel resolves, and each command forwards to the model method of the same name.
 * Model-typed values are wrapped with LinkOf on read and unwrapped with ModelOf on write. Lists
 * are rebuilt as new ObservableCollection instances on every read and written back as new List
 * copies, with null stored as an empty list. Visibility values are kept in the model as ints and
 * cast to and from the WPF Visibility enum at this boundary.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using galnenia.view_model;
using GALNENIA.ViewModel.Windows;

namespace GALNENIA.ViewModel.Areas
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrintSettingsAreaPresentationModel"/>).</summary>
    public partial class PrintSettingsAreaPresentationModelLink
    {
        /// <summary>
        /// Resolves the model with ModelAs on every access; this part caches no link and no list.
        /// </summary>
        private PrintSettingsAreaPresentationModel PrintSettingsAreaModel
        {
            get { return ModelAs<PrintSettingsAreaPresentationModel>(); }
        }

        public Visibility ClearCoatVisibility
        {
            // The getter casts the model's int to the WPF enum and the setter casts it back. For
            // example, assigning Collapsed writes 2, and a stored 1 reads as Hidden.
            get { return (Visibility)PrintSettingsAreaModel.ClearCoatVisibility; }
            set { PrintSettingsAreaModel.ClearCoatVisibility = (int)value; }
        }

        public ObservableCollection<ClearCoatInfoPresentationModelLink> ClearCoats
        {
            // Each read returns a new collection, so editing the returned collection leaves the
            // model unchanged. To change the list, assign a whole new collection through the
            // setter.
            get { return new ObservableCollection<ClearCoatInfoPresentationModelLink>(PrintSettingsAreaModel.ClearCoats.Select(LinkOf<ClearCoatInfoPresentationModelLink>)); }
            // A null value stores an empty list instead of null, so the model never receives null
            // from this setter. Otherwise ModelOf unwraps each link into a new List, in the
            // incoming order.
            set { PrintSettingsAreaModel.ClearCoats = value == null ? new List<ClearCoatInfoPresentationModel>() : value.Select(ModelOf<ClearCoatInfoPresentationModel>).ToList(); }
        }

        public Visibility CrpSettingVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.CrpSettingVisibility; }
            set { PrintSettingsAreaModel.CrpSettingVisibility = (int)value; }
        }

        public CRPSettingWindowPresentationModelLink CrpSettingWindow
        {
            get { return LinkOf<CRPSettingWindowPresentationModelLink>(PrintSettingsAreaModel.CrpSettingWindow); }
            // Windows are exchanged as links: ModelOf unwraps them on write and LinkOf wraps them
            // on read.
            set { PrintSettingsAreaModel.CrpSettingWindow = ModelOf<CRPSettingWindowPresentationModel>(value); }
        }

        public Visibility CrpVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.CrpVisibility; }
            set { PrintSettingsAreaModel.CrpVisibility = (int)value; }
        }

        public int CurrentClearCoatIndex
        {
            // The index is passed through unchanged; this part does not check it against the
            // length of ClearCoats.
            get { return PrintSettingsAreaModel.CurrentClearCoatIndex; }
            set { PrintSettingsAreaModel.CurrentClearCoatIndex = value; }
        }

        public int CurrentInputBinIndex
        {
            // The same applies here: no check against InputBins is made, so a negative or
            // too-large value reaches the model as given.
            get { return PrintSettingsAreaModel.CurrentInputBinIndex; }
            set { PrintSettingsAreaModel.CurrentInputBinIndex = value; }
        }

        public MediaTypeDataPresentationModelLink CurrentMediaType
        {
            // The current media type is a link wrapping one MediaTypeDataPresentationModel. A link
            // from MediaTypeItems is unwrapped by ModelOf when assigned.
            get { return LinkOf<MediaTypeDataPresentationModelLink>(PrintSettingsAreaModel.CurrentMediaType); }
            set { PrintSettingsAreaModel.CurrentMediaType = ModelOf<MediaTypeDataPresentationModel>(value); }
        }

        public PaperSizeDataPresentationModelLink CurrentPaperSize
        {
            get { return LinkOf<PaperSizeDataPresentationModelLink>(PrintSettingsAreaModel.CurrentPaperSize); }
            set { PrintSettingsAreaModel.CurrentPaperSize = ModelOf<PaperSizeDataPresentationModel>(value); }
        }

        public int CurrentPrintPurposeIndex
        {
            get { return PrintSettingsAreaModel.CurrentPrintPurposeIndex; }
            set { PrintSettingsAreaModel.CurrentPrintPurposeIndex = value; }
        }

        public int CurrentPrintQualityIndex
        {
            get { return PrintSettingsAreaModel.CurrentPrintQualityIndex; }
            set { PrintSettingsAreaModel.CurrentPrintQualityIndex = value; }
        }

        public int CurrentRollPaperIndex
        {
            get { return PrintSettingsAreaModel.CurrentRollPaperIndex; }
            set { PrintSettingsAreaModel.CurrentRollPaperIndex = value; }
        }

        /// <summary>
        /// Read-only text from the model. With no setter, the label can only follow the model and
        /// cannot be set from the view.
        /// </summary>
        public string CurrentRollPaperSizeLabel
        {
            get { return PrintSettingsAreaModel.CurrentRollPaperSizeLabel; }
        }

        public CustomPrintQualityWindowPresentationModelLink CustomPrintQualityWindow
        {
            get { return LinkOf<CustomPrintQualityWindowPresentationModelLink>(PrintSettingsAreaModel.CustomPrintQualityWindow); }
            set { PrintSettingsAreaModel.CustomPrintQualityWindow = ModelOf<CustomPrintQualityWindowPresentationModel>(value); }
        }

        public Visibility DrpVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.DrpVisibility; }
            set { PrintSettingsAreaModel.DrpVisibility = (int)value; }
        }

        /// <summary>
        /// Read-only, like IsFitRollEnabled below. The view can set IsFitRoll but cannot set
        /// whether the option is shown or enabled.
        /// </summary>
        public Visibility FitRollVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.FitRollVisibility; }
        }

        public ObservableCollection<InputBinPresentationModelLink> InputBins
        {
            get { return new ObservableCollection<InputBinPresentationModelLink>(PrintSettingsAreaModel.InputBins.Select(LinkOf<InputBinPresentationModelLink>)); }
            // As with ClearCoats, null becomes an empty List of InputBinPresentationModel. Select
            // and ToList keep the order of the incoming collection.
            set { PrintSettingsAreaModel.InputBins = value == null ? new List<InputBinPresentationModel>() : value.Select(ModelOf<InputBinPresentationModel>).ToList(); }
        }

        public bool IsBorderlessPrint
        {
            get { return PrintSettingsAreaModel.IsBorderlessPrint; }
            set { PrintSettingsAreaModel.IsBorderlessPrint = value; }
        }

        public bool IsBorderlessPrintEnabled
        {
            get { return PrintSettingsAreaModel.IsBorderlessPrintEnabled; }
            set { PrintSettingsAreaModel.IsBorderlessPrintEnabled = value; }
        }

        public Visibility IsBorderlessPrintVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.IsBorderlessPrintVisibility; }
            // Assigning Hidden writes 1 to the model; any enum value is written as its int without
            // a check.
            set { PrintSettingsAreaModel.IsBorderlessPrintVisibility = (int)value; }
        }

        public bool IsCRPEnabled
        {
            get { return PrintSettingsAreaModel.IsCRPEnabled; }
            set { PrintSettingsAreaModel.IsCRPEnabled = value; }
        }

        public bool IsCRPSettingEnabled
        {
            get { return PrintSettingsAreaModel.IsCRPSettingEnabled; }
            set { PrintSettingsAreaModel.IsCRPSettingEnabled = value; }
        }

        public bool IsClearCoatEnabled
        {
            get { return PrintSettingsAreaModel.IsClearCoatEnabled; }
            set { PrintSettingsAreaModel.IsClearCoatEnabled = value; }
        }

        public bool IsDRPEnabled
        {
            get { return PrintSettingsAreaModel.IsDRPEnabled; }
            set { PrintSettingsAreaModel.IsDRPEnabled = value; }
        }

        public bool IsExpanded
        {
            get { return PrintSettingsAreaModel.IsExpanded; }
            set { PrintSettingsAreaModel.IsExpanded = value; }
        }

        public bool IsFitRoll
        {
            get { return PrintSettingsAreaModel.IsFitRoll; }
            set { PrintSettingsAreaModel.IsFitRoll = value; }
        }

        public bool IsFitRollEnabled
        {
            get { return PrintSettingsAreaModel.IsFitRollEnabled; }
        }

        public bool IsGWBorderlessPrintEnabled
        {
            get { return PrintSettingsAreaModel.IsGWBorderlessPrintEnabled; }
            set { PrintSettingsAreaModel.IsGWBorderlessPrintEnabled = value; }
        }

        /// <summary>
        /// IsPaperSizeEnabled, IsPrintPurposeEnabled and IsRotate90AngleEnabled are read-only and
        /// set by the model alone. IsPrintQualityEnabled and IsRollPaperOptionEnabled also accept
        /// writes from the view.
        /// </summary>
        public bool IsPaperSizeEnabled
        {
            get { return PrintSettingsAreaModel.IsPaperSizeEnabled; }
        }

        public Visibility IsPaperSizeVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.IsPaperSizeVisibility; }
            set { PrintSettingsAreaModel.IsPaperSizeVisibility = (int)value; }
        }

        public bool IsPrintPurposeEnabled
        {
            get { return PrintSettingsAreaModel.IsPrintPurposeEnabled; }
        }

        public bool IsPrintQualityEnabled
        {
            get { return PrintSettingsAreaModel.IsPrintQualityEnabled; }
            set { PrintSettingsAreaModel.IsPrintQualityEnabled = value; }
        }

        public bool IsRollPaperOptionEnabled
        {
            get { return PrintSettingsAreaModel.IsRollPaperOptionEnabled; }
            set { PrintSettingsAreaModel.IsRollPaperOptionEnabled = value; }
        }

        public Visibility IsRollPaperWidthVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.IsRollPaperWidthVisibility; }
            set { PrintSettingsAreaModel.IsRollPaperWidthVisibility = (int)value; }
        }

        public bool IsRotate90Angle
        {
            get { return PrintSettingsAreaModel.IsRotate90Angle; }
            set { PrintSettingsAreaModel.IsRotate90Angle = value; }
        }

        public bool IsRotate90AngleEnabled
        {
            get { return PrintSettingsAreaModel.IsRotate90AngleEnabled; }
        }

        /// <summary>
        /// Typed as Visibility despite its name, and cast to and from int like the other visibility
        /// properties.
        /// </summary>
        public Visibility IsSupportPrintQuality
        {
            get { return (Visibility)PrintSettingsAreaModel.IsSupportPrintQuality; }
            set { PrintSettingsAreaModel.IsSupportPrintQuality = (int)value; }
        }

        public SizePresentationModelLink LayoutPaperRectSize_100mm
        {
            // The size is wrapped as a link on read; ModelOf converts it back when the view
            // assigns a new size.
            get { return LinkOf<SizePresentationModelLink>(PrintSettingsAreaModel.LayoutPaperRectSize_100mm); }
            set { PrintSettingsAreaModel.LayoutPaperRectSize_100mm = ModelOf<SizePresentationModel>(value); }
        }

        public ObservableCollection<MediaTypeDataPresentationModelLink> MediaTypeItems
        {
            get { return new ObservableCollection<MediaTypeDataPresentationModelLink>(PrintSettingsAreaModel.MediaTypeItems.Select(LinkOf<MediaTypeDataPresentationModelLink>)); }
            // Replaces the whole media type list. A null value leaves the model with an empty list
            // rather than keeping the old items.
            set { PrintSettingsAreaModel.MediaTypeItems = value == null ? new List<MediaTypeDataPresentationModel>() : value.Select(ModelOf<MediaTypeDataPresentationModel>).ToList(); }
        }

        public ObservableCollection<PaperSizeDataPresentationModelLink> PaperSizeItems
        {
            get { return new ObservableCollection<PaperSizeDataPresentationModelLink>(PrintSettingsAreaModel.PaperSizeItems.Select(LinkOf<PaperSizeDataPresentationModelLink>)); }
            set { PrintSettingsAreaModel.PaperSizeItems = value == null ? new List<PaperSizeDataPresentationModel>() : value.Select(ModelOf<PaperSizeDataPresentationModel>).ToList(); }
        }

        public PaperSizeSettingWindowPresentationModelLink PaperSizeSettingWindow
        {
            get { return LinkOf<PaperSizeSettingWindowPresentationModelLink>(PrintSettingsAreaModel.PaperSizeSettingWindow); }
            set { PrintSettingsAreaModel.PaperSizeSettingWindow = ModelOf<PaperSizeSettingWindowPresentationModel>(value); }
        }

        public Visibility PrintPurposeVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.PrintPurposeVisibility; }
        }

        public ObservableCollection<PrintPurposeSettingPresentationModelLink> PrintPurposes
        {
            // Each purpose is wrapped with LinkOf on read. CurrentPrintPurposeIndex is a separate
            // int, and this part does not tie it to this list.
            get { return new ObservableCollection<PrintPurposeSettingPresentationModelLink>(PrintSettingsAreaModel.PrintPurposes.Select(LinkOf<PrintPurposeSettingPresentationModelLink>)); }
            set { PrintSettingsAreaModel.PrintPurposes = value == null ? new List<PrintPurposeSettingPresentationModel>() : value.Select(ModelOf<PrintPurposeSettingPresentationModel>).ToList(); }
        }

        public ObservableCollection<DisplayPrintQualityInfoPresentationModelLink> PrintQualityItems
        {
            get { return new ObservableCollection<DisplayPrintQualityInfoPresentationModelLink>(PrintSettingsAreaModel.PrintQualityItems.Select(LinkOf<DisplayPrintQualityInfoPresentationModelLink>)); }
            set { PrintSettingsAreaModel.PrintQualityItems = value == null ? new List<DisplayPrintQualityInfoPresentationModel>() : value.Select(ModelOf<DisplayPrintQualityInfoPresentationModel>).ToList(); }
        }

        public ProgressWindowPresentationModelLink ProgressWindow
        {
            get { return LinkOf<ProgressWindowPresentationModelLink>(PrintSettingsAreaModel.ProgressWindow); }
            set { PrintSettingsAreaModel.ProgressWindow = ModelOf<ProgressWindowPresentationModel>(value); }
        }

        public Visibility RollPaperOptionVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.RollPaperOptionVisibility; }
            set { PrintSettingsAreaModel.RollPaperOptionVisibility = (int)value; }
        }

        public RollPaperOptionWindowPresentationModelLink RollPaperOptionWindow
        {
            get { return LinkOf<RollPaperOptionWindowPresentationModelLink>(PrintSettingsAreaModel.RollPaperOptionWindow); }
            set { PrintSettingsAreaModel.RollPaperOptionWindow = ModelOf<RollPaperOptionWindowPresentationModel>(value); }
        }

        /// <summary>
        /// Strings need no wrapping, so the model's list is copied straight into a new collection
        /// on each read. There is no setter.
        /// </summary>
        public ObservableCollection<string> RollPaperOptions
        {
            get { return new ObservableCollection<string>(PrintSettingsAreaModel.RollPaperOptions); }
        }

        /// <summary>
        /// Read-only, as are PrintPurposeVisibility and Rotate90AngleVisibility; the model alone
        /// decides these.
        /// </summary>
        public Visibility RollPaperSizeVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.RollPaperSizeVisibility; }
        }

        public Visibility Rotate90AngleVisibility
        {
            get { return (Visibility)PrintSettingsAreaModel.Rotate90AngleVisibility; }
        }

        public SelectMediaTypeWindowPresentationModelLink SelectMediaTypeWindow
        {
            get { return LinkOf<SelectMediaTypeWindowPresentationModelLink>(PrintSettingsAreaModel.SelectMediaTypeWindow); }
            set { PrintSettingsAreaModel.SelectMediaTypeWindow = ModelOf<SelectMediaTypeWindowPresentationModel>(value); }
        }

        /// <summary>
        /// This plain int state is passed through unchanged, as is UsingDRPState.
        /// </summary>
        public int UsingCRPState
        {
            get { return PrintSettingsAreaModel.UsingCRPState; }
            set { PrintSettingsAreaModel.UsingCRPState = value; }
        }

        public int UsingDRPState
        {
            get { return PrintSettingsAreaModel.UsingDRPState; }
            set { PrintSettingsAreaModel.UsingDRPState = value; }
        }

        /// <summary>
        /// The command methods take no arguments and return nothing. Each calls the model method of
        /// the same name, so the model alone decides what they do.
        /// </summary>
        public void OpenCrpSettingWindow()
        {
            PrintSettingsAreaModel.OpenCrpSettingWindow();
        }

        public void OpenCustomPrintQualityWindow()
        {
            PrintSettingsAreaModel.OpenCustomPrintQualityWindow();
        }

        public void OpenPaperSizeSettingWindow()
        {
            PrintSettingsAreaModel.OpenPaperSizeSettingWindow();
        }

        public void OpenProgressWindow()
        {
            PrintSettingsAreaModel.OpenProgressWindow();
        }

        public void OpenRollPaperOptionWindow()
        {
            PrintSettingsAreaModel.OpenRollPaperOptionWindow();
        }

        public void OpenSelectMediaTypeWindow()
        {
            PrintSettingsAreaModel.OpenSelectMediaTypeWindow();
        }

        /// <summary>
        /// No selection value is passed. These Select and Selected methods hand nothing but the
        /// call itself to the model.
        /// </summary>
        public void SelectMediaTypeByInputBin()
        {
            PrintSettingsAreaModel.SelectMediaTypeByInputBin();
        }

        public void SelectedInputBin()
        {
            PrintSettingsAreaModel.SelectedInputBin();
        }

        public void SelectedMediaType()
        {
            PrintSettingsAreaModel.SelectedMediaType();
        }

        public void SelectedPaperSize()
        {
            PrintSettingsAreaModel.SelectedPaperSize();
        }

        public void SelectedPrintQuality()
        {
            PrintSettingsAreaModel.SelectedPrintQuality();
        }

        public void ShowPaperSizeSettingWindow()
        {
            PrintSettingsAreaModel.ShowPaperSizeSettingWindow();
        }

        public void ShowRollPaperOption()
        {
            PrintSettingsAreaModel.ShowRollPaperOption();
        }

        /// <summary>
        /// Unlike the other commands, these two take a flag and pass it on unchanged, separately
        /// from the IsCRPEnabled and IsDRPEnabled setters.
        /// </summary>
        public void UpdateCRPSettings(bool isCRPEnabled)
        {
            PrintSettingsAreaModel.UpdateCRPSettings(isCRPEnabled);
        }

        public void UpdateDRPSettings(bool isDRPEnabled)
        {
            PrintSettingsAreaModel.UpdateDRPSettings(isDRPEnabled);
        }
    }
}
