/*
 * Holds the settings area's bindable state: backing fields, properties whose setters pass the
 * user's changes to the frame logic, and the commands that the view calls. Setters of the settings
 * that shape the frame (side effect, split, fold line, rotation, use of the folding) call Apply,
 * which puts a new frame in force as one undo step. Thickness, folding text and expansion go
 * through their own handlers. Show sets showing_, so the same setters can display the document's
 * state without putting anything in force.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The Visibility values are kept as the int of System.Windows.Visibility (0 Visible, 1 Hidden,
    /// 2 Collapsed), so the model loads no WPF assembly.
    /// </summary>
    public partial class GWFrameSettingsAreaPresentationModel
    {
        private GWFrameSideEffectInfoPresentationModel currentFrameSideEffect_;
        private GWFrameSizeInfoPresentationModel currentFrameSize_;
        private GWFrameThicknessInfoPresentationModel currentFrameThickness_;
        private GWImageSplitInfoPresentationModel currentImageSplit_;
        private string customFrameThicknessLabel_;
        /// <summary>
        /// Starts collapsed (2); ShowSettings and ThicknessChosen switch it to 0 only while the
        /// custom depth is chosen.
        /// </summary>
        private int customFrameThicknessLabelVisibility_ = 2;
        /// <summary>
        /// Starts as an empty list rather than null, because ShowFrameSizes walks the old list to
        /// destruct its items, and DefaultFrame reads item 0 only after Start has filled it.
        /// </summary>
        private List<GWFrameSizeInfoPresentationModel> displayFrameSizes_ = new List<GWFrameSizeInfoPresentationModel>();
        private string foldingAmountLabel_;
        /// <summary>
        /// Holds the folding as typed, in the current unit; each new text is parsed by
        /// FoldingAmountTyped, and ShowLengths writes it back formatted.
        /// </summary>
        private string foldingAmount_100mm_;
        private List<GWFrameSideEffectInfoPresentationModel> frameSideEffects_ = new List<GWFrameSideEffectInfoPresentationModel>();
        private GWFrameSizeSettingWindowPresentationModel frameSizeSettingWindow_;
        private string frameThickness_100mm_;
        private List<GWFrameThicknessInfoPresentationModel> frameThicknesses_ = new List<GWFrameThicknessInfoPresentationModel>();
        /// <summary>
        /// Hidden (2) until Start shows the area (0).
        /// </summary>
        private int gwFrameSettingsAreaVisibility_ = 2;
        private bool hasFoldLine_;
        private List<GWImageSplitInfoPresentationModel> imageSplits_ = new List<GWImageSplitInfoPresentationModel>();
        /// <summary>
        /// Set by ShowLengths: 0.1 with one decimal in millimetres, 0.01 with two in inches.
        /// </summary>
        private double incrementConstant_;
        private bool isExpanded_;
        private bool isImageRotate90_;
        private bool isUsingFoldingAmount_;
        private Length100mmPresentationModel maxFoldingAmount_100mm_;
        private Length100mmPresentationModel maxFrameThickness_100mm_;
        private Length100mmPresentationModel minFoldingAmount_100mm_;
        private Length100mmPresentationModel minFrameThickness_100mm_;
        private uint numberOfDecimals_;

        public GWFrameSettingsAreaPresentationModel()
        {
            // Made once here, so ShowLengths only has to rewrite their Text when the unit changes.
            MinFrameThickness_100mm = Construct(new Length100mmPresentationModel());
            MaxFrameThickness_100mm = Construct(new Length100mmPresentationModel());
            MinFoldingAmount_100mm = Construct(new Length100mmPresentationModel());
            MaxFoldingAmount_100mm = Construct(new Length100mmPresentationModel());
        }

        public GWFrameSideEffectInfoPresentationModel CurrentFrameSideEffect
        {
            get { return currentFrameSideEffect_; }
            set
            {
                // During ShowSettings the showing_ flag makes Apply return, so only a user's
                // choice becomes an undo step.
                if (Set(ref currentFrameSideEffect_, value, currentFrameSideEffectChangedCallback_))
                {
                    Apply();
                }
            }
        }

        public GWFrameSizeInfoPresentationModel CurrentFrameSize
        {
            get { return currentFrameSize_; }
            // No handler here: the view calls SelectedFrameSize after a selection, so binding
            // echoes of a size that the model shows put nothing in force.
            set { Set(ref currentFrameSize_, value, currentFrameSizeChangedCallback_); }
        }

        public GWFrameThicknessInfoPresentationModel CurrentFrameThickness
        {
            get { return currentFrameThickness_; }
            set
            {
                // A preset depth is applied at once; choosing the custom entry only shows its
                // label and waits for a typed depth.
                if (Set(ref currentFrameThickness_, value, currentFrameThicknessChangedCallback_))
                {
                    ThicknessChosen();
                }
            }
        }

        public GWImageSplitInfoPresentationModel CurrentImageSplit
        {
            get { return currentImageSplit_; }
            set
            {
                if (Set(ref currentImageSplit_, value, currentImageSplitChangedCallback_))
                {
                    Apply();
                }
            }
        }

        public string CustomFrameThicknessLabel
        {
            get { return customFrameThicknessLabel_; }
            set { Set(ref customFrameThicknessLabel_, value, customFrameThicknessLabelChangedCallback_); }
        }

        public int CustomFrameThicknessLabelVisibility
        {
            get { return customFrameThicknessLabelVisibility_; }
            set { Set(ref customFrameThicknessLabelVisibility_, value, customFrameThicknessLabelVisibilityChangedCallback_); }
        }

        public List<GWFrameSizeInfoPresentationModel> DisplayFrameSizes
        {
            get { return displayFrameSizes_; }
            set { Set(ref displayFrameSizes_, value, displayFrameSizesChangedCallback_); }
        }

        public string FoldingAmountLabel
        {
            get { return foldingAmountLabel_; }
            set { Set(ref foldingAmountLabel_, value, foldingAmountLabelChangedCallback_); }
        }

        public string FoldingAmount_100mm
        {
            get { return foldingAmount_100mm_; }
            set
            {
                // ShowLengths writes this property back after each parse; that write re-enters
                // FoldingAmountTyped, which returns because showing_ is set. Example in
                // millimetres: "60" parses to 6000, is clamped to 5000 and is shown again as
                // "50.0".
                if (Set(ref foldingAmount_100mm_, value, foldingAmount_100mmChangedCallback_))
                {
                    FoldingAmountTyped();
                }
            }
        }

        public List<GWFrameSideEffectInfoPresentationModel> FrameSideEffects
        {
            get { return frameSideEffects_; }
            set { Set(ref frameSideEffects_, value, frameSideEffectsChangedCallback_); }
        }

        public GWFrameSizeSettingWindowPresentationModel FrameSizeSettingWindow
        {
            get { return frameSizeSettingWindow_; }
            set { Set(ref frameSizeSettingWindow_, value, frameSizeSettingWindowChangedCallback_); }
        }

        public string FrameThickness_100mm
        {
            get { return frameThickness_100mm_; }
            set
            {
                // Text that does not parse leaves the depth as it was, and ShowLengths restores
                // the old text. Example in inches: "0.5" becomes 1270, which lies within 500 to
                // 10000, and the custom entry is selected.
                if (Set(ref frameThickness_100mm_, value, frameThickness_100mmChangedCallback_))
                {
                    ThicknessTyped();
                }
            }
        }

        public List<GWFrameThicknessInfoPresentationModel> FrameThicknesses
        {
            get { return frameThicknesses_; }
            set { Set(ref frameThicknesses_, value, frameThicknessesChangedCallback_); }
        }

        public int GwFrameSettingsAreaVisibility
        {
            get { return gwFrameSettingsAreaVisibility_; }
            set { Set(ref gwFrameSettingsAreaVisibility_, value, gwFrameSettingsAreaVisibilityChangedCallback_); }
        }

        public bool HasFoldLine
        {
            get { return hasFoldLine_; }
            set
            {
                if (Set(ref hasFoldLine_, value, hasFoldLineChangedCallback_))
                {
                    Apply();
                }
            }
        }

        public List<GWImageSplitInfoPresentationModel> ImageSplits
        {
            get { return imageSplits_; }
            set { Set(ref imageSplits_, value, imageSplitsChangedCallback_); }
        }

        public double IncrementConstant
        {
            get { return incrementConstant_; }
            set { Set(ref incrementConstant_, value, incrementConstantChangedCallback_); }
        }

        public bool IsExpanded
        {
            get { return isExpanded_; }
            set
            {
                // Expanding puts the frame in force and collapsing removes it; DocumentChanged
                // sets this flag inside Show, so an undo or a redo adds no new step.
                if (Set(ref isExpanded_, value, isExpandedChangedCallback_))
                {
                    ExpandedChanged();
                }
            }
        }

        public bool IsImageRotate90
        {
            get { return isImageRotate90_; }
            set
            {
                if (Set(ref isImageRotate90_, value, isImageRotate90ChangedCallback_))
                {
                    Apply();
                }
            }
        }

        public bool IsUsingFoldingAmount
        {
            get { return isUsingFoldingAmount_; }
            set
            {
                // When this is off, MakeFrame passes a folding of 0, but foldingAmountValue_100mm_
                // is kept, so turning it on again brings the typed amount back. A frame with a
                // folding of 0 shows as off, with the default of 1000.
                if (Set(ref isUsingFoldingAmount_, value, isUsingFoldingAmountChangedCallback_))
                {
                    Apply();
                }
            }
        }

        public Length100mmPresentationModel MaxFoldingAmount_100mm
        {
            get { return maxFoldingAmount_100mm_; }
            set { Set(ref maxFoldingAmount_100mm_, value, maxFoldingAmount_100mmChangedCallback_); }
        }

        public Length100mmPresentationModel MaxFrameThickness_100mm
        {
            get { return maxFrameThickness_100mm_; }
            set { Set(ref maxFrameThickness_100mm_, value, maxFrameThickness_100mmChangedCallback_); }
        }

        public Length100mmPresentationModel MinFoldingAmount_100mm
        {
            get { return minFoldingAmount_100mm_; }
            set { Set(ref minFoldingAmount_100mm_, value, minFoldingAmount_100mmChangedCallback_); }
        }

        public Length100mmPresentationModel MinFrameThickness_100mm
        {
            get { return minFrameThickness_100mm_; }
            set { Set(ref minFrameThickness_100mm_, value, minFrameThickness_100mmChangedCallback_); }
        }

        public uint NumberOfDecimals
        {
            get { return numberOfDecimals_; }
            set { Set(ref numberOfDecimals_, value, numberOfDecimalsChangedCallback_); }
        }

        /// <summary>
        /// Puts a canvas of the chosen frame size in force (the area opens if it was closed): the
        /// document's paper and each image's slot become the canvas's print. The view runs it on
        /// every selection of its combo box: a selection of the size in force (the binding's first
        /// one, or the echo of a size that the model shows) changes nothing.
        /// </summary>
        public void SelectedFrameSize()
        {
            var size = CurrentFrameSize;
            // A separator or an empty selection can't be a frame size, so the selection goes back
            // to the entry of the size in force, or to none if no entry has that size.
            if (size == null || size.IsSeparator)
            {
                Show(() => CurrentFrameSize = DisplayFrameSizes.FirstOrDefault(s => !s.IsSeparator && s.Size_100mm == frameSize_100mm_));
                return;
            }
            // The same size again must not add an undo step.
            if (size.Size_100mm == frameSize_100mm_)
            {
                return;
            }
            // Stored before Apply, because MakeFrame reads the size from this field.
            frameSize_100mm_ = size.Size_100mm;
            if (IsExpanded)
            {
                Apply();
            }
            else
            {
                // Opening runs ExpandedChanged, which applies the frame with the new size, so the
                // choice still makes a single undo step.
                IsExpanded = true;
            }
        }

        /// <summary>Sets every frame setting back to its default, as one undo step.</summary>
        public void SetDefaultSettings()
        {
            // Inside Show, every setter updates without applying; the single Apply that follows
            // then makes one undo step. While the area is collapsed the defaults are only shown.
            Show(() => ShowSettings(DefaultFrame()));
            Apply();
        }

        /// <summary>Starts a change of the settings made of many (a spin of the thickness): one undo step until its end.</summary>
        public void StartChangeFrameSettingContinuous()
        {
            // Pairs with EndChangeFrameSettingContinuous; the Apply calls made between the two are
            // merged into one undo step.
            document_.StartContinuous();
        }

        public void EndChangeFrameSettingContinuous()
        {
            document_.EndContinuous();
        }

        public void OpenFrameSizeSettingWindow()
        {
            // An open window is kept; a new model is made only when there is none or the last one
            // was closed.
            if (frameSizeSettingWindow_ == null || frameSizeSettingWindow_.IsClosed)
            {
                FrameSizeSettingWindow = Construct(new GWFrameSizeSettingWindowPresentationModel());
            }
        }

        /// <summary>
        /// Ends the window's model (its Destructing callback fires) and clears FrameSizeSettingWindow, which closes
        /// the window.
        /// </summary>
        public void CloseFrameSizeSettingWindow()
        {
            // Copied to a local before FrameSizeSettingWindow is set to null, so the same model is
            // destructed after the property is cleared.
            var window = frameSizeSettingWindow_;
            if (window != null)
            {
                window.Destruct();
                FrameSizeSettingWindow = null;
            }
        }
    }
}
