using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PrintSettingsAreaPresentationModel
    {
        private int clearCoatVisibility_;
        private List<ClearCoatInfoPresentationModel> clearCoats_ = new List<ClearCoatInfoPresentationModel>();
        private int crpSettingVisibility_;
        private CRPSettingWindowPresentationModel crpSettingWindow_;
        private int crpVisibility_;
        private int currentClearCoatIndex_;
        private int currentInputBinIndex_;
        private MediaTypeDataPresentationModel currentMediaType_;
        private PaperSizeDataPresentationModel currentPaperSize_;
        private int currentPrintPurposeIndex_;
        private int currentPrintQualityIndex_;
        private int currentRollPaperIndex_;
        private string currentRollPaperSizeLabel_;
        private CustomPrintQualityWindowPresentationModel customPrintQualityWindow_;
        private int drpVisibility_;
        private int fitRollVisibility_;
        private List<InputBinPresentationModel> inputBins_ = new List<InputBinPresentationModel>();
        private bool isBorderlessPrint_;
        private bool isBorderlessPrintEnabled_;
        private int isBorderlessPrintVisibility_;
        private bool isCRPEnabled_;
        private bool isCRPSettingEnabled_;
        private bool isClearCoatEnabled_;
        private bool isDRPEnabled_;
        private bool isExpanded_;
        private bool isFitRoll_;
        private bool isFitRollEnabled_;
        private bool isGWBorderlessPrintEnabled_;
        private bool isPaperSizeEnabled_;
        private int isPaperSizeVisibility_;
        private bool isPrintPurposeEnabled_;
        private bool isPrintQualityEnabled_;
        private bool isRollPaperOptionEnabled_;
        private int isRollPaperWidthVisibility_;
        private bool isRotate90Angle_;
        private bool isRotate90AngleEnabled_;
        private int isSupportPrintQuality_;
        private SizePresentationModel layoutPaperRectSize_100mm_;
        private List<MediaTypeDataPresentationModel> mediaTypeItems_ = new List<MediaTypeDataPresentationModel>();
        private List<PaperSizeDataPresentationModel> paperSizeItems_ = new List<PaperSizeDataPresentationModel>();
        private PaperSizeSettingWindowPresentationModel paperSizeSettingWindow_;
        private int printPurposeVisibility_;
        private List<PrintPurposeSettingPresentationModel> printPurposes_ = new List<PrintPurposeSettingPresentationModel>();
        private List<DisplayPrintQualityInfoPresentationModel> printQualityItems_ = new List<DisplayPrintQualityInfoPresentationModel>();
        private ProgressWindowPresentationModel progressWindow_;
        private int rollPaperOptionVisibility_;
        private RollPaperOptionWindowPresentationModel rollPaperOptionWindow_;
        private List<string> rollPaperOptions_ = new List<string>();
        private int rollPaperSizeVisibility_;
        private int rotate90AngleVisibility_;
        private SelectMediaTypeWindowPresentationModel selectMediaTypeWindow_;
        private int usingCRPState_;
        private int usingDRPState_;

        public PrintSettingsAreaPresentationModel()
        {
            LayoutPaperRectSize_100mm = Construct(new SizePresentationModel());
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int ClearCoatVisibility
        {
            get { return clearCoatVisibility_; }
            set { Set(ref clearCoatVisibility_, value, clearCoatVisibilityChangedCallback_); }
        }

        public List<ClearCoatInfoPresentationModel> ClearCoats
        {
            get { return clearCoats_; }
            set { Set(ref clearCoats_, value, clearCoatsChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int CrpSettingVisibility
        {
            get { return crpSettingVisibility_; }
            set { Set(ref crpSettingVisibility_, value, crpSettingVisibilityChangedCallback_); }
        }

        public CRPSettingWindowPresentationModel CrpSettingWindow
        {
            get { return crpSettingWindow_; }
            set { Set(ref crpSettingWindow_, value, crpSettingWindowChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int CrpVisibility
        {
            get { return crpVisibility_; }
            set { Set(ref crpVisibility_, value, crpVisibilityChangedCallback_); }
        }

        public int CurrentClearCoatIndex
        {
            get { return currentClearCoatIndex_; }
            set { Set(ref currentClearCoatIndex_, value, currentClearCoatIndexChangedCallback_); }
        }

        public int CurrentInputBinIndex
        {
            get { return currentInputBinIndex_; }
            set { Set(ref currentInputBinIndex_, value, currentInputBinIndexChangedCallback_); }
        }

        public MediaTypeDataPresentationModel CurrentMediaType
        {
            get { return currentMediaType_; }
            set { Set(ref currentMediaType_, value, currentMediaTypeChangedCallback_); }
        }

        public PaperSizeDataPresentationModel CurrentPaperSize
        {
            get { return currentPaperSize_; }
            set { Set(ref currentPaperSize_, value, currentPaperSizeChangedCallback_); }
        }

        public int CurrentPrintPurposeIndex
        {
            get { return currentPrintPurposeIndex_; }
            set { Set(ref currentPrintPurposeIndex_, value, currentPrintPurposeIndexChangedCallback_); }
        }

        public int CurrentPrintQualityIndex
        {
            get { return currentPrintQualityIndex_; }
            set { Set(ref currentPrintQualityIndex_, value, currentPrintQualityIndexChangedCallback_); }
        }

        public int CurrentRollPaperIndex
        {
            get { return currentRollPaperIndex_; }
            set
            {
                // The view's roll width list sets it; its label and the page (fitted to the roll) follow.
                if (Set(ref currentRollPaperIndex_, value, currentRollPaperIndexChangedCallback_))
                {
                    Applying(() => { });
                }
            }
        }

        public string CurrentRollPaperSizeLabel
        {
            get { return currentRollPaperSizeLabel_; }
            set { Set(ref currentRollPaperSizeLabel_, value, currentRollPaperSizeLabelChangedCallback_); }
        }

        public CustomPrintQualityWindowPresentationModel CustomPrintQualityWindow
        {
            get { return customPrintQualityWindow_; }
            set { Set(ref customPrintQualityWindow_, value, customPrintQualityWindowChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int DrpVisibility
        {
            get { return drpVisibility_; }
            set { Set(ref drpVisibility_, value, drpVisibilityChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int FitRollVisibility
        {
            get { return fitRollVisibility_; }
            set { Set(ref fitRollVisibility_, value, fitRollVisibilityChangedCallback_); }
        }

        public List<InputBinPresentationModel> InputBins
        {
            get { return inputBins_; }
            set { Set(ref inputBins_, value, inputBinsChangedCallback_); }
        }

        public bool IsBorderlessPrint
        {
            get { return isBorderlessPrint_; }
            set
            {
                if (Set(ref isBorderlessPrint_, value, isBorderlessPrintChangedCallback_))
                {
                    ApplyPaper();
                }
            }
        }

        public bool IsBorderlessPrintEnabled
        {
            get { return isBorderlessPrintEnabled_; }
            set { Set(ref isBorderlessPrintEnabled_, value, isBorderlessPrintEnabledChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int IsBorderlessPrintVisibility
        {
            get { return isBorderlessPrintVisibility_; }
            set { Set(ref isBorderlessPrintVisibility_, value, isBorderlessPrintVisibilityChangedCallback_); }
        }

        public bool IsCRPEnabled
        {
            get { return isCRPEnabled_; }
            set { Set(ref isCRPEnabled_, value, isCRPEnabledChangedCallback_); }
        }

        public bool IsCRPSettingEnabled
        {
            get { return isCRPSettingEnabled_; }
            set { Set(ref isCRPSettingEnabled_, value, isCRPSettingEnabledChangedCallback_); }
        }

        public bool IsClearCoatEnabled
        {
            get { return isClearCoatEnabled_; }
            set { Set(ref isClearCoatEnabled_, value, isClearCoatEnabledChangedCallback_); }
        }

        public bool IsDRPEnabled
        {
            get { return isDRPEnabled_; }
            set { Set(ref isDRPEnabled_, value, isDRPEnabledChangedCallback_); }
        }

        public bool IsExpanded
        {
            get { return isExpanded_; }
            set { Set(ref isExpanded_, value, isExpandedChangedCallback_); }
        }

        public bool IsFitRoll
        {
            get { return isFitRoll_; }
            set
            {
                if (Set(ref isFitRoll_, value, isFitRollChangedCallback_))
                {
                    ApplyPaper();
                }
            }
        }

        public bool IsFitRollEnabled
        {
            get { return isFitRollEnabled_; }
            set { Set(ref isFitRollEnabled_, value, isFitRollEnabledChangedCallback_); }
        }

        public bool IsGWBorderlessPrintEnabled
        {
            get { return isGWBorderlessPrintEnabled_; }
            set { Set(ref isGWBorderlessPrintEnabled_, value, isGWBorderlessPrintEnabledChangedCallback_); }
        }

        public bool IsPaperSizeEnabled
        {
            get { return isPaperSizeEnabled_; }
            set { Set(ref isPaperSizeEnabled_, value, isPaperSizeEnabledChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int IsPaperSizeVisibility
        {
            get { return isPaperSizeVisibility_; }
            set { Set(ref isPaperSizeVisibility_, value, isPaperSizeVisibilityChangedCallback_); }
        }

        public bool IsPrintPurposeEnabled
        {
            get { return isPrintPurposeEnabled_; }
            set { Set(ref isPrintPurposeEnabled_, value, isPrintPurposeEnabledChangedCallback_); }
        }

        public bool IsPrintQualityEnabled
        {
            get { return isPrintQualityEnabled_; }
            set { Set(ref isPrintQualityEnabled_, value, isPrintQualityEnabledChangedCallback_); }
        }

        public bool IsRollPaperOptionEnabled
        {
            get { return isRollPaperOptionEnabled_; }
            set { Set(ref isRollPaperOptionEnabled_, value, isRollPaperOptionEnabledChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int IsRollPaperWidthVisibility
        {
            get { return isRollPaperWidthVisibility_; }
            set { Set(ref isRollPaperWidthVisibility_, value, isRollPaperWidthVisibilityChangedCallback_); }
        }

        public bool IsRotate90Angle
        {
            get { return isRotate90Angle_; }
            set
            {
                if (Set(ref isRotate90Angle_, value, isRotate90AngleChangedCallback_))
                {
                    ApplyPaper();
                }
            }
        }

        public bool IsRotate90AngleEnabled
        {
            get { return isRotate90AngleEnabled_; }
            set { Set(ref isRotate90AngleEnabled_, value, isRotate90AngleEnabledChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int IsSupportPrintQuality
        {
            get { return isSupportPrintQuality_; }
            set { Set(ref isSupportPrintQuality_, value, isSupportPrintQualityChangedCallback_); }
        }

        public SizePresentationModel LayoutPaperRectSize_100mm
        {
            get { return layoutPaperRectSize_100mm_; }
            set { Set(ref layoutPaperRectSize_100mm_, value, layoutPaperRectSize_100mmChangedCallback_); }
        }

        public List<MediaTypeDataPresentationModel> MediaTypeItems
        {
            get { return mediaTypeItems_; }
            set { Set(ref mediaTypeItems_, value, mediaTypeItemsChangedCallback_); }
        }

        public List<PaperSizeDataPresentationModel> PaperSizeItems
        {
            get { return paperSizeItems_; }
            set { Set(ref paperSizeItems_, value, paperSizeItemsChangedCallback_); }
        }

        public PaperSizeSettingWindowPresentationModel PaperSizeSettingWindow
        {
            get { return paperSizeSettingWindow_; }
            set { Set(ref paperSizeSettingWindow_, value, paperSizeSettingWindowChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int PrintPurposeVisibility
        {
            get { return printPurposeVisibility_; }
            set { Set(ref printPurposeVisibility_, value, printPurposeVisibilityChangedCallback_); }
        }

        public List<PrintPurposeSettingPresentationModel> PrintPurposes
        {
            get { return printPurposes_; }
            set { Set(ref printPurposes_, value, printPurposesChangedCallback_); }
        }

        public List<DisplayPrintQualityInfoPresentationModel> PrintQualityItems
        {
            get { return printQualityItems_; }
            set { Set(ref printQualityItems_, value, printQualityItemsChangedCallback_); }
        }

        public ProgressWindowPresentationModel ProgressWindow
        {
            get { return progressWindow_; }
            set { Set(ref progressWindow_, value, progressWindowChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int RollPaperOptionVisibility
        {
            get { return rollPaperOptionVisibility_; }
            set { Set(ref rollPaperOptionVisibility_, value, rollPaperOptionVisibilityChangedCallback_); }
        }

        public RollPaperOptionWindowPresentationModel RollPaperOptionWindow
        {
            get { return rollPaperOptionWindow_; }
            set { Set(ref rollPaperOptionWindow_, value, rollPaperOptionWindowChangedCallback_); }
        }

        public List<string> RollPaperOptions
        {
            get { return rollPaperOptions_; }
            set { Set(ref rollPaperOptions_, value, rollPaperOptionsChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int RollPaperSizeVisibility
        {
            get { return rollPaperSizeVisibility_; }
            set { Set(ref rollPaperSizeVisibility_, value, rollPaperSizeVisibilityChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int Rotate90AngleVisibility
        {
            get { return rotate90AngleVisibility_; }
            set { Set(ref rotate90AngleVisibility_, value, rotate90AngleVisibilityChangedCallback_); }
        }

        public SelectMediaTypeWindowPresentationModel SelectMediaTypeWindow
        {
            get { return selectMediaTypeWindow_; }
            set { Set(ref selectMediaTypeWindow_, value, selectMediaTypeWindowChangedCallback_); }
        }

        public int UsingCRPState
        {
            get { return usingCRPState_; }
            set { Set(ref usingCRPState_, value, usingCRPStateChangedCallback_); }
        }

        public int UsingDRPState
        {
            get { return usingDRPState_; }
            set { Set(ref usingDRPState_, value, usingDRPStateChangedCallback_); }
        }

        /// <summary>Makes the CrpSettingWindow's model; it is announced through its Constructed callback and CrpSettingWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenCrpSettingWindow()
        {
            if (crpSettingWindow_ == null || crpSettingWindow_.IsClosed)
            {
                CrpSettingWindow = Construct(new CRPSettingWindowPresentationModel());
            }
        }

        /// <summary>Ends the CrpSettingWindow's model (its Destructing callback fires) and clears CrpSettingWindow.</summary>
        public void CloseCrpSettingWindow()
        {
            var window = crpSettingWindow_;
            if (window != null)
            {
                window.Destruct();
                CrpSettingWindow = null;
            }
        }

        /// <summary>Makes the CustomPrintQualityWindow's model; it is announced through its Constructed callback and CustomPrintQualityWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenCustomPrintQualityWindow()
        {
            if (customPrintQualityWindow_ == null || customPrintQualityWindow_.IsClosed)
            {
                CustomPrintQualityWindow = Construct(new CustomPrintQualityWindowPresentationModel());
            }
        }

        /// <summary>Ends the CustomPrintQualityWindow's model (its Destructing callback fires) and clears CustomPrintQualityWindow.</summary>
        public void CloseCustomPrintQualityWindow()
        {
            var window = customPrintQualityWindow_;
            if (window != null)
            {
                window.Destruct();
                CustomPrintQualityWindow = null;
            }
        }

        /// <summary>Makes the PaperSizeSettingWindow's model; it is announced through its Constructed callback and PaperSizeSettingWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPaperSizeSettingWindow()
        {
            if (paperSizeSettingWindow_ == null || paperSizeSettingWindow_.IsClosed)
            {
                PaperSizeSettingWindow = Construct(new PaperSizeSettingWindowPresentationModel());
            }
        }

        /// <summary>Ends the PaperSizeSettingWindow's model (its Destructing callback fires) and clears PaperSizeSettingWindow.</summary>
        public void ClosePaperSizeSettingWindow()
        {
            var window = paperSizeSettingWindow_;
            if (window != null)
            {
                window.Destruct();
                PaperSizeSettingWindow = null;
            }
        }

        /// <summary>Makes the ProgressWindow's model; it is announced through its Constructed callback and ProgressWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenProgressWindow()
        {
            if (progressWindow_ == null || progressWindow_.IsClosed)
            {
                ProgressWindow = Construct(new ProgressWindowPresentationModel());
            }
        }

        /// <summary>Ends the ProgressWindow's model (its Destructing callback fires) and clears ProgressWindow.</summary>
        public void CloseProgressWindow()
        {
            var window = progressWindow_;
            if (window != null)
            {
                window.Destruct();
                ProgressWindow = null;
            }
        }

        /// <summary>Makes the RollPaperOptionWindow's model; it is announced through its Constructed callback and RollPaperOptionWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenRollPaperOptionWindow()
        {
            if (rollPaperOptionWindow_ == null || rollPaperOptionWindow_.IsClosed)
            {
                RollPaperOptionWindow = Construct(new RollPaperOptionWindowPresentationModel());
            }
        }

        /// <summary>Ends the RollPaperOptionWindow's model (its Destructing callback fires) and clears RollPaperOptionWindow.</summary>
        public void CloseRollPaperOptionWindow()
        {
            var window = rollPaperOptionWindow_;
            if (window != null)
            {
                window.Destruct();
                RollPaperOptionWindow = null;
            }
        }

        /// <summary>Makes the SelectMediaTypeWindow's model; it is announced through its Constructed callback and SelectMediaTypeWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenSelectMediaTypeWindow()
        {
            if (selectMediaTypeWindow_ == null || selectMediaTypeWindow_.IsClosed)
            {
                SelectMediaTypeWindow = Construct(new SelectMediaTypeWindowPresentationModel());
            }
        }

        /// <summary>Ends the SelectMediaTypeWindow's model (its Destructing callback fires) and clears SelectMediaTypeWindow.</summary>
        public void CloseSelectMediaTypeWindow()
        {
            var window = selectMediaTypeWindow_;
            if (window != null)
            {
                window.Destruct();
                SelectMediaTypeWindow = null;
            }
        }

        /// <summary>Selects the media type that the chosen input bin holds (its first one), and the sizes and qualities that follow.</summary>
        public void SelectMediaTypeByInputBin()
        {
            Applying(() => ListMediaTypes(true));
        }

        /// <summary>Applies the chosen input bin: its media are listed (the medium kept if the bin takes it), then their sizes and qualities.</summary>
        public void SelectedInputBin()
        {
            Applying(() => ListMediaTypes(false));
        }

        /// <summary>Applies the chosen media type: its paper sizes and print qualities are listed.</summary>
        public void SelectedMediaType()
        {
            Applying(() =>
            {
                ListPaperSizes();
                ListPrintQualities();
            });
        }

        /// <summary>Applies the chosen paper size: it becomes the document's page.</summary>
        public void SelectedPaperSize()
        {
            Applying(() => { });
        }

        /// <summary>Applies the chosen print quality (the resolution that pages print at).</summary>
        public void SelectedPrintQuality()
        {
            Applying(() => { });
        }

        /// <summary>Shows the paper size setting window; it lists the sizes with the current one selected once it is loaded.</summary>
        public void ShowPaperSizeSettingWindow()
        {
            OpenPaperSizeSettingWindow();
        }

        /// <summary>Shows the roll paper option window for the current roll paper.</summary>
        public void ShowRollPaperOption()
        {
            OpenRollPaperOptionWindow();
        }

        /// <summary>Switches the CRP setting on or off; its setting window can be opened while it is on.</summary>
        public void UpdateCRPSettings(bool isCRPEnabled)
        {
            UsingCRPState = isCRPEnabled ? 1 : 0;
            IsCRPSettingEnabled = isCRPEnabled && capabilities_ != null;
        }

        /// <summary>Switches the DRP setting on or off.</summary>
        public void UpdateDRPSettings(bool isDRPEnabled)
        {
            UsingDRPState = isDRPEnabled ? 1 : 0;
        }
    }
}
