using System;
using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// What the pattern print varies: the pattern size (how many patterns a side: small 7, medium
    /// 5, large 3), the step between neighbouring patterns (small 2, medium 5, large 10) and the
    /// colour balance type (the values that vary). The view chooses them through the link; the
    /// window follows each choice through <see cref="ChoiceChanged"/>.
    /// </summary>
    public partial class PatternPrintSettingsPanelPresentationModel
    {
        /// <summary>The colour balance types: in colour all directions (cyan across, magenta up), one direction, or brightness and contrast; in monochrome the tone point or brightness and contrast.</summary>
        public const string AllDirections = "IDS_PATTERNPRINT_COLOR_ALLDIRECTIONS";
        public const string BrightnessContrast = "IDS_PATTERNPRINT_BRIGHTNESSCONTRAST";
        public const string ToneXY = "IDS_PATTERNPRINT_TONE_XY";
        private static readonly string[] colorTypes_ =
        {
            AllDirections, "IDS_PATTERNPRINT_COLOR_DIRECTIONC", "IDS_PATTERNPRINT_COLOR_DIRECTIONM", "IDS_PATTERNPRINT_COLOR_DIRECTIONY",
            "IDS_PATTERNPRINT_COLOR_DIRECTIONR", "IDS_PATTERNPRINT_COLOR_DIRECTIONG", "IDS_PATTERNPRINT_COLOR_DIRECTIONB", BrightnessContrast,
        };
        private static readonly string[] monochromeTypes_ = { ToneXY, BrightnessContrast };
        private static readonly int[] gridSizes_ = { 7, 5, 3 };
        private static readonly int[] steps_ = { 2, 5, 10 };

        private readonly List<PatternPrintPatternSizePresentationModel> patternSizes_;
        private readonly List<PatternPrintParameterSizePresentationModel> parameterSizes_;
        private List<PatternPrintColorBalanceTypePresentationModel> colorBalanceTypes_ = new List<PatternPrintColorBalanceTypePresentationModel>();
        private string[] typeKeys_ = new string[0];
        private PatternPrintPatternSizePresentationModel currentPatternSize_;
        private PatternPrintParameterSizePresentationModel currentParameterSize_;
        private PatternPrintColorBalanceTypePresentationModel currentColorBalanceType_;

        /// <summary>The panel owns its choices, each announced through its Constructed callback; large patterns and a medium step at first.</summary>
        public PatternPrintSettingsPanelPresentationModel()
        {
            patternSizes_ = new[] { "IDS_PATTERNPRINT_PATTERNSIZE_SMALL", "IDS_PATTERNPRINT_PATTERNSIZE_MEDIUM", "IDS_PATTERNPRINT_PATTERNSIZE_LARGE" }.Select(key =>
            {
                var choice = Construct(new PatternPrintPatternSizePresentationModel());
                choice.Name = Services.GetString(key);
                return choice;
            }).ToList();
            parameterSizes_ = new[] { "IDS_PATTERNPRINT_COLORVARIATION_SMALL", "IDS_PATTERNPRINT_COLORVARIATION_MEDIUM", "IDS_PATTERNPRINT_COLORVARIATION_LARGE" }.Select(key =>
            {
                var choice = Construct(new PatternPrintParameterSizePresentationModel());
                choice.Name = Services.GetString(key);
                return choice;
            }).ToList();
            currentPatternSize_ = patternSizes_[2];
            currentParameterSize_ = parameterSizes_[1];
        }

        /// <summary>Fired after the view chose another pattern size, step or colour balance type.</summary>
        public event Action ChoiceChanged;

        public List<PatternPrintPatternSizePresentationModel> PatternSizes
        {
            get { return patternSizes_; }
        }

        public PatternPrintPatternSizePresentationModel CurrentPatternSize
        {
            get { return currentPatternSize_; }
            set { Choose(ref currentPatternSize_, value, patternSizes_); }
        }

        public List<PatternPrintParameterSizePresentationModel> ParameterSizes
        {
            get { return parameterSizes_; }
        }

        public PatternPrintParameterSizePresentationModel CurrentParameterSize
        {
            get { return currentParameterSize_; }
            set { Choose(ref currentParameterSize_, value, parameterSizes_); }
        }

        public List<PatternPrintColorBalanceTypePresentationModel> ColorBalanceTypes
        {
            get { return colorBalanceTypes_; }
        }

        public PatternPrintColorBalanceTypePresentationModel CurrentColorBalanceType
        {
            get { return currentColorBalanceType_; }
            set { Choose(ref currentColorBalanceType_, value, colorBalanceTypes_); }
        }

        /// <summary>The patterns a side.</summary>
        public int GridSize
        {
            get { return gridSizes_[patternSizes_.IndexOf(currentPatternSize_)]; }
        }

        /// <summary>The step between neighbouring patterns.</summary>
        public int Step
        {
            get { return steps_[parameterSizes_.IndexOf(currentParameterSize_)]; }
        }

        /// <summary>The colour balance type chosen, as its key (<see cref="AllDirections"/> …).</summary>
        public string ColorBalanceType
        {
            get { return typeKeys_[colorBalanceTypes_.IndexOf(currentColorBalanceType_)]; }
        }

        /// <summary>Offers the colour balance types of colour or of monochrome; the first is chosen.</summary>
        public void ShowTypes(bool monochrome)
        {
            typeKeys_ = monochrome ? monochromeTypes_ : colorTypes_;
            colorBalanceTypes_.ForEach(type => type.Destruct());
            colorBalanceTypes_ = typeKeys_.Select(key =>
            {
                var type = Construct(new PatternPrintColorBalanceTypePresentationModel());
                type.Name = Services.GetString(key);
                return type;
            }).ToList();
            currentColorBalanceType_ = colorBalanceTypes_[0];
        }

        /// <summary>Takes a choice of the view (one of <paramref name="choices"/>) and tells the window.</summary>
        private void Choose<T>(ref T current, T value, List<T> choices) where T : class
        {
            if (value == null || value == current || !choices.Contains(value))
            {
                return;
            }
            current = value;
            var changed = ChoiceChanged;
            if (changed != null)
            {
                changed();
            }
        }
    }
}
