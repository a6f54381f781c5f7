/*
 * Holds the layout settings area's bindable state: paper orientation, slot alignment, image
 * margins and rectangle as text, their limits, and the three sub-windows it can open. Each
 * property setter goes through Set with its own changed callback. A few setters also run a layout
 * action, but only when Set returns true: CenterSlots, AlignSlots, ShowPositionPanel, ApplyExtras,
 * AllowMovingSlots or TurnPaper. The Correct… methods pass one edited text value, tagged with its
 * Field, to Correct. The Start/End…Continuous pairs bracket a drag and share one
 * StartContinuous/EndContinuous pair. Each Open method reuses a live window model, and each Close
 * method destructs the model and then clears the property.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class LayoutSettingsAreaPresentationModel
    {
        /// <summary>
        /// The three option lists (this one, imagePositionTypes_ and marginAlignments_) and
        /// registeredLayoutTypeItems_ start as empty lists, so readers can enumerate them before
        /// anything is assigned; they become null only if a setter is given null.
        /// </summary>
        private List<CenterAlignmentPresentationModel> centerAlignments_ = new List<CenterAlignmentPresentationModel>();
        private CenterAlignmentPresentationModel currentCenterAlignment_;
        /// <summary>
        /// Margins and the image rectangle are held as the text being edited, not as numbers; the
        /// Correct… methods below hand this raw text to Correct together with the Field it belongs
        /// to.
        /// </summary>
        private string currentImageMarginBottom_100mm_;
        private string currentImageMarginLeft_100mm_;
        private string currentImageMarginRight_100mm_;
        private string currentImageMarginTop_100mm_;
        private PositionTypePresentationModel currentImagePositionType_;
        private string currentImageRectHeight_100mm_;
        private string currentImageRectLeft_100mm_;
        private string currentImageRectTop_100mm_;
        private string currentImageRectWidth_100mm_;
        private bool currentIsAspectRatioFixed_;
        private LayoutTypeInfoPresentationModel currentLayoutTypeInfo_;
        private MarginAlignmentPresentationModel currentMarginAlignment_;
        private string imagePositionSettingText_;
        private List<PositionTypePresentationModel> imagePositionTypes_ = new List<PositionTypePresentationModel>();
        private string imageSizeSettingText_;
        private double incrementConstant_;
        /// <summary>
        /// Window models stay null until the matching Open method runs, and return to null after
        /// the matching Close method.
        /// </summary>
        private IndexLayoutSettingsWindowPresentationModel indexLayoutSettingsWindow_;
        private bool isApplyingAllImages_;
        private bool isApplyingAllPages_;
        private bool isBlackBlankArea_;
        private bool isExpanded_;
        /// <summary>
        /// These two flags are kept separately; each setter turns the paper only when its own flag
        /// becomes true, so clearing either flag alone does nothing more than store it.
        /// </summary>
        private bool isLandscape_;
        private bool isMoveSlotEnabled_;
        private bool isPortrate_;
        private bool isUsingRegistrationMarks_;
        private LayoutRegisterWindowPresentationModel layoutRegisterWindow_;
        private List<MarginAlignmentPresentationModel> marginAlignments_ = new List<MarginAlignmentPresentationModel>();
        private string marginLimitBottomText_;
        private string marginLimitLeftText_;
        private string marginLimitRightText_;
        private string marginLimitTopText_;
        private MarginLength100mmPresentationModel maxImageMargin_Length100mm_;
        private RectLength100mmPresentationModel maxImageRect_Length100mm_;
        private MarginLength100mmPresentationModel minImageMargin_Length100mm_;
        private RectLength100mmPresentationModel minImageRect_Length100mm_;
        private uint numberOfDecimals_;
        private string rectLimitHeightText_;
        private string rectLimitLeftText_;
        private string rectLimitTopText_;
        private string rectLimitWidthText_;
        private RegistrationMarksWindowPresentationModel registrationMarksWindow_;
        private List<LayoutTypeInfoPresentationModel> registeredLayoutTypeItems_ = new List<LayoutTypeInfoPresentationModel>();
        private LayoutSettingsAreaVisibilityPresentationModel visibilities_;

        /// <summary>
        /// The visibility model and the four min/max length models are created through Construct up
        /// front, so they are never null on a new instance. The limit texts and the current values
        /// stay null until something sets them.
        /// </summary>
        public LayoutSettingsAreaPresentationModel()
        {
            Visibilities = Construct(new LayoutSettingsAreaVisibilityPresentationModel());
            MaxImageMargin_Length100mm = Construct(new MarginLength100mmPresentationModel());
            MinImageMargin_Length100mm = Construct(new MarginLength100mmPresentationModel());
            MaxImageRect_Length100mm = Construct(new RectLength100mmPresentationModel());
            MinImageRect_Length100mm = Construct(new RectLength100mmPresentationModel());
        }

        public List<CenterAlignmentPresentationModel> CenterAlignments
        {
            get { return centerAlignments_; }
            set { Set(ref centerAlignments_, value, centerAlignmentsChangedCallback_); }
        }

        public CenterAlignmentPresentationModel CurrentCenterAlignment
        {
            get { return currentCenterAlignment_; }
            // Slots are re-centred only when Set returns true for the new value; a false return
            // from Set leaves the slots as they are.
            set { if (Set(ref currentCenterAlignment_, value, currentCenterAlignmentChangedCallback_)) { CenterSlots(); } }
        }

        public string CurrentImageMarginBottom_100mm
        {
            get { return currentImageMarginBottom_100mm_; }
            set { Set(ref currentImageMarginBottom_100mm_, value, currentImageMarginBottom_100mmChangedCallback_); }
        }

        public string CurrentImageMarginLeft_100mm
        {
            get { return currentImageMarginLeft_100mm_; }
            set { Set(ref currentImageMarginLeft_100mm_, value, currentImageMarginLeft_100mmChangedCallback_); }
        }

        public string CurrentImageMarginRight_100mm
        {
            get { return currentImageMarginRight_100mm_; }
            set { Set(ref currentImageMarginRight_100mm_, value, currentImageMarginRight_100mmChangedCallback_); }
        }

        public string CurrentImageMarginTop_100mm
        {
            get { return currentImageMarginTop_100mm_; }
            set { Set(ref currentImageMarginTop_100mm_, value, currentImageMarginTop_100mmChangedCallback_); }
        }

        public PositionTypePresentationModel CurrentImagePositionType
        {
            get { return currentImagePositionType_; }
            // The position panel is refreshed only when Set returns true for the new position
            // type.
            set { if (Set(ref currentImagePositionType_, value, currentImagePositionTypeChangedCallback_)) { ShowPositionPanel(); } }
        }

        public string CurrentImageRectHeight_100mm
        {
            get { return currentImageRectHeight_100mm_; }
            set { Set(ref currentImageRectHeight_100mm_, value, currentImageRectHeight_100mmChangedCallback_); }
        }

        public string CurrentImageRectLeft_100mm
        {
            get { return currentImageRectLeft_100mm_; }
            set { Set(ref currentImageRectLeft_100mm_, value, currentImageRectLeft_100mmChangedCallback_); }
        }

        public string CurrentImageRectTop_100mm
        {
            get { return currentImageRectTop_100mm_; }
            set { Set(ref currentImageRectTop_100mm_, value, currentImageRectTop_100mmChangedCallback_); }
        }

        public string CurrentImageRectWidth_100mm
        {
            get { return currentImageRectWidth_100mm_; }
            set { Set(ref currentImageRectWidth_100mm_, value, currentImageRectWidth_100mmChangedCallback_); }
        }

        public bool CurrentIsAspectRatioFixed
        {
            get { return currentIsAspectRatioFixed_; }
            set { Set(ref currentIsAspectRatioFixed_, value, currentIsAspectRatioFixedChangedCallback_); }
        }

        public LayoutTypeInfoPresentationModel CurrentLayoutTypeInfo
        {
            get { return currentLayoutTypeInfo_; }
            set { Set(ref currentLayoutTypeInfo_, value, currentLayoutTypeInfoChangedCallback_); }
        }

        public MarginAlignmentPresentationModel CurrentMarginAlignment
        {
            get { return currentMarginAlignment_; }
            // Slots are re-aligned to the margin only when Set returns true, in the same way as
            // CurrentCenterAlignment.
            set { if (Set(ref currentMarginAlignment_, value, currentMarginAlignmentChangedCallback_)) { AlignSlots(); } }
        }

        public string ImagePositionSettingText
        {
            get { return imagePositionSettingText_; }
            set { Set(ref imagePositionSettingText_, value, imagePositionSettingTextChangedCallback_); }
        }

        public List<PositionTypePresentationModel> ImagePositionTypes
        {
            get { return imagePositionTypes_; }
            set { Set(ref imagePositionTypes_, value, imagePositionTypesChangedCallback_); }
        }

        public string ImageSizeSettingText
        {
            get { return imageSizeSettingText_; }
            set { Set(ref imageSizeSettingText_, value, imageSizeSettingTextChangedCallback_); }
        }

        public double IncrementConstant
        {
            get { return incrementConstant_; }
            set { Set(ref incrementConstant_, value, incrementConstantChangedCallback_); }
        }

        public IndexLayoutSettingsWindowPresentationModel IndexLayoutSettingsWindow
        {
            get { return indexLayoutSettingsWindow_; }
            set { Set(ref indexLayoutSettingsWindow_, value, indexLayoutSettingsWindowChangedCallback_); }
        }

        public bool IsApplyingAllImages
        {
            get { return isApplyingAllImages_; }
            set { Set(ref isApplyingAllImages_, value, isApplyingAllImagesChangedCallback_); }
        }

        public bool IsApplyingAllPages
        {
            get { return isApplyingAllPages_; }
            set { Set(ref isApplyingAllPages_, value, isApplyingAllPagesChangedCallback_); }
        }

        public bool IsBlackBlankArea
        {
            get { return isBlackBlankArea_; }
            // IsBlackBlankArea and IsUsingRegistrationMarks both end in ApplyExtras, so toggling
            // either one re-applies both extras.
            set { if (Set(ref isBlackBlankArea_, value, isBlackBlankAreaChangedCallback_)) { ApplyExtras(); } }
        }

        public bool IsExpanded
        {
            get { return isExpanded_; }
            set { Set(ref isExpanded_, value, isExpandedChangedCallback_); }
        }

        public bool IsLandscape
        {
            get { return isLandscape_; }
            // Only a change to true turns the paper, with true meaning landscape. For example,
            // setting IsLandscape from false to true calls TurnPaper(true), while setting it from
            // true to false calls nothing.
            set { if (Set(ref isLandscape_, value, isLandscapeChangedCallback_) && value) { TurnPaper(true); } }
        }

        public bool IsMoveSlotEnabled
        {
            get { return isMoveSlotEnabled_; }
            // AllowMovingSlots runs when Set returns true for the flag, whether the flag becomes
            // true or false.
            set { if (Set(ref isMoveSlotEnabled_, value, isMoveSlotEnabledChangedCallback_)) { AllowMovingSlots(); } }
        }

        public bool IsPortrate
        {
            get { return isPortrate_; }
            // This mirrors IsLandscape: a change to true calls TurnPaper(false), and a change to
            // false has no further effect.
            set { if (Set(ref isPortrate_, value, isPortrateChangedCallback_) && value) { TurnPaper(false); } }
        }

        public bool IsUsingRegistrationMarks
        {
            get { return isUsingRegistrationMarks_; }
            set { if (Set(ref isUsingRegistrationMarks_, value, isUsingRegistrationMarksChangedCallback_)) { ApplyExtras(); } }
        }

        public LayoutRegisterWindowPresentationModel LayoutRegisterWindow
        {
            get { return layoutRegisterWindow_; }
            set { Set(ref layoutRegisterWindow_, value, layoutRegisterWindowChangedCallback_); }
        }

        public List<MarginAlignmentPresentationModel> MarginAlignments
        {
            get { return marginAlignments_; }
            set { Set(ref marginAlignments_, value, marginAlignmentsChangedCallback_); }
        }

        public string MarginLimitBottomText
        {
            get { return marginLimitBottomText_; }
            set { Set(ref marginLimitBottomText_, value, marginLimitBottomTextChangedCallback_); }
        }

        public string MarginLimitLeftText
        {
            get { return marginLimitLeftText_; }
            set { Set(ref marginLimitLeftText_, value, marginLimitLeftTextChangedCallback_); }
        }

        public string MarginLimitRightText
        {
            get { return marginLimitRightText_; }
            set { Set(ref marginLimitRightText_, value, marginLimitRightTextChangedCallback_); }
        }

        public string MarginLimitTopText
        {
            get { return marginLimitTopText_; }
            set { Set(ref marginLimitTopText_, value, marginLimitTopTextChangedCallback_); }
        }

        public MarginLength100mmPresentationModel MaxImageMargin_Length100mm
        {
            get { return maxImageMargin_Length100mm_; }
            set { Set(ref maxImageMargin_Length100mm_, value, maxImageMargin_Length100mmChangedCallback_); }
        }

        public MarginLength100mmPresentationModel MinImageMargin_Length100mm
        {
            get { return minImageMargin_Length100mm_; }
            set { Set(ref minImageMargin_Length100mm_, value, minImageMargin_Length100mmChangedCallback_); }
        }

        public RectLength100mmPresentationModel MaxImageRect_Length100mm
        {
            get { return maxImageRect_Length100mm_; }
            set { Set(ref maxImageRect_Length100mm_, value, maxImageRect_Length100mmChangedCallback_); }
        }

        public RectLength100mmPresentationModel MinImageRect_Length100mm
        {
            get { return minImageRect_Length100mm_; }
            set { Set(ref minImageRect_Length100mm_, value, minImageRect_Length100mmChangedCallback_); }
        }

        public RegistrationMarksWindowPresentationModel RegistrationMarksWindow
        {
            get { return registrationMarksWindow_; }
            set { Set(ref registrationMarksWindow_, value, registrationMarksWindowChangedCallback_); }
        }

        public uint NumberOfDecimals
        {
            get { return numberOfDecimals_; }
            set { Set(ref numberOfDecimals_, value, numberOfDecimalsChangedCallback_); }
        }

        public string RectLimitHeightText
        {
            get { return rectLimitHeightText_; }
            set { Set(ref rectLimitHeightText_, value, rectLimitHeightTextChangedCallback_); }
        }

        public string RectLimitLeftText
        {
            get { return rectLimitLeftText_; }
            set { Set(ref rectLimitLeftText_, value, rectLimitLeftTextChangedCallback_); }
        }

        public string RectLimitTopText
        {
            get { return rectLimitTopText_; }
            set { Set(ref rectLimitTopText_, value, rectLimitTopTextChangedCallback_); }
        }

        public string RectLimitWidthText
        {
            get { return rectLimitWidthText_; }
            set { Set(ref rectLimitWidthText_, value, rectLimitWidthTextChangedCallback_); }
        }

        public List<LayoutTypeInfoPresentationModel> RegisteredLayoutTypeItems
        {
            get { return registeredLayoutTypeItems_; }
            set { Set(ref registeredLayoutTypeItems_, value, registeredLayoutTypeItemsChangedCallback_); }
        }

        public LayoutSettingsAreaVisibilityPresentationModel Visibilities
        {
            get { return visibilities_; }
            set { Set(ref visibilities_, value, visibilitiesChangedCallback_); }
        }

        /// <summary>
        /// SelectLayout is a public entry point and only forwards to ApplySelectedLayout.
        /// </summary>
        public void SelectLayout()
        {
            ApplySelectedLayout();
        }

        /// <summary>
        /// Each Correct… method names its Field explicitly, so the order of these methods does not
        /// matter. They read the backing field rather than the property, but both hold the same
        /// value.
        /// </summary>
        public void CorrectCurrentImageMarginTop_100mm()
        {
            Correct(Field.MarginTop, currentImageMarginTop_100mm_);
        }

        public void CorrectCurrentImageMarginBottom_100mm()
        {
            Correct(Field.MarginBottom, currentImageMarginBottom_100mm_);
        }

        public void CorrectCurrentImageMarginLeft_100mm()
        {
            Correct(Field.MarginLeft, currentImageMarginLeft_100mm_);
        }

        public void CorrectCurrentImageMarginRight_100mm()
        {
            Correct(Field.MarginRight, currentImageMarginRight_100mm_);
        }

        public void CorrectCurrentImageRectLeft_100mm()
        {
            Correct(Field.RectLeft, currentImageRectLeft_100mm_);
        }

        public void CorrectCurrentImageRectTop_100mm()
        {
            Correct(Field.RectTop, currentImageRectTop_100mm_);
        }

        public void CorrectCurrentImageRectWidth_100mm()
        {
            Correct(Field.RectWidth, currentImageRectWidth_100mm_);
        }

        public void CorrectCurrentImageRectHeight_100mm()
        {
            Correct(Field.RectHeight, currentImageRectHeight_100mm_);
        }

        /// <summary>
        /// The margin and size drags share StartContinuous and EndContinuous. A start from one pair
        /// is therefore ended by either End method, and the two pairs should not be nested.
        /// </summary>
        public void StartChangeCurrentImageSlotMarginContinuous()
        {
            StartContinuous();
        }

        public void EndChangeCurrentImageSlotMarginContinuous()
        {
            EndContinuous();
        }

        public void StartChangeCurrentImageSlotSizeContinuous()
        {
            StartContinuous();
        }

        public void EndChangeCurrentImageSlotSizeContinuous()
        {
            EndContinuous();
        }

        /// <summary>
        /// A new window model is built only when none exists or the current one reports IsClosed;
        /// otherwise the call leaves the open window unchanged.
        /// </summary>
        public void OpenIndexLayoutSettingsWindow()
        {
            if (indexLayoutSettingsWindow_ == null || indexLayoutSettingsWindow_.IsClosed)
            {
                var window = Construct(new IndexLayoutSettingsWindowPresentationModel());
                // ShowCounts runs on the new model before it is stored, so the model is filled in
                // by the time IndexLayoutSettingsWindow hands it out.
                window.ShowCounts();
                IndexLayoutSettingsWindow = window;
            }
        }

        public void OpenLayoutRegisterWindow()
        {
            // The same reuse rule as OpenIndexLayoutSettingsWindow applies, but the new model is
            // stored straight away with no extra set-up.
            if (layoutRegisterWindow_ == null || layoutRegisterWindow_.IsClosed)
            {
                LayoutRegisterWindow = Construct(new LayoutRegisterWindowPresentationModel());
            }
        }

        public void OpenRegistrationMarksWindow()
        {
            if (registrationMarksWindow_ == null || registrationMarksWindow_.IsClosed)
            {
                // The registration marks model is built with the area's document_ and unit_, which
                // come from another part of this partial class.
                RegistrationMarksWindow = Construct(new RegistrationMarksWindowPresentationModel(document_, unit_));
            }
        }

        /// <summary>
        /// Ends the window's model (its Destructing callback fires) and clears IndexLayoutSettingsWindow, which closes
        /// the window.
        /// </summary>
        public void CloseIndexLayoutSettingsWindow()
        {
            // The field is read once into a local, so the null check, Destruct and the clearing
            // all act on the same model. Destruct runs before the property is cleared, so the
            // model's own teardown happens first.
            var window = indexLayoutSettingsWindow_;
            if (window != null)
            {
                window.Destruct();
                IndexLayoutSettingsWindow = null;
            }
        }

        /// <summary>
        /// Ends the window's model (its Destructing callback fires) and clears LayoutRegisterWindow, which closes
        /// the window.
        /// </summary>
        public void CloseLayoutRegisterWindow()
        {
            // Destruct runs on the same captured model before LayoutRegisterWindow is cleared, as
            // in the index window's close.
            var window = layoutRegisterWindow_;
            if (window != null)
            {
                window.Destruct();
                LayoutRegisterWindow = null;
            }
        }

        /// <summary>
        /// Ends the window's model (its Destructing callback fires) and clears RegistrationMarksWindow, which closes
        /// the window.
        /// </summary>
        public void CloseRegistrationMarksWindow()
        {
            // Destruct runs on the same captured model before RegistrationMarksWindow is cleared,
            // as in the other two close methods.
            var window = registrationMarksWindow_;
            if (window != null)
            {
                window.Destruct();
                RegistrationMarksWindow = null;
            }
        }
    }
}
