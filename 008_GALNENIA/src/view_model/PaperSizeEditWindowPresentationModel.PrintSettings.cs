using System;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The paper size edit window: the name and the lengths of a custom paper size, in the unit of
    /// the environment (millimetres or inches), within the limits it shows.
    /// </summary>
    public partial class PaperSizeEditWindowPresentationModel
    {
        /// <summary>The limits of a custom paper size, in 1/100 mm.</summary>
        public const int MinWidth_100mm = 8900;
        public const int MaxWidth_100mm = 152400;
        public const int MinHeight_100mm = 12700;
        public const int MaxHeight_100mm = 1800000;

        private const int MaxNameLength = 32;
        private const string IllegalNameCharacters = "\\/:*?\"<>|";

        /// <summary>1/100 mm a unit of the lengths shown: 100 for millimetres, 2540 for inches.</summary>
        private double unit_100mm_ = 100;

        /// <summary>Shows the limits in the environment's unit and, for an edit, the custom size edited.</summary>
        public override void WindowLoaded()
        {
            base.WindowLoaded();
            var main = MainWindowPresentationModel.Of(this);
            var app = main == null ? null : main.Parent as ApplicationPresentationModel;
            IsMetric = app == null || app.Environment.CurrentUnitType != EnvironmentPresentationModel.UnitInch;
            unit_100mm_ = IsMetric ? 100 : 2540;
            NumberOfDecimals = (byte)(IsMetric ? 1 : 2);
            Unit = Services.GetString(IsMetric ? "IDS_ANY_MM" : "IDS_ANY_INCHES");
            IncrementConstant = Text(IsMetric ? 10 : 25.4);
            MaxLengthOfName = MaxNameLength;
            MaxLengthOfLength = 7;
            MinWidth = Text(MinWidth_100mm);
            MaxWidth = Text(MaxWidth_100mm);
            MinHeight = Text(MinHeight_100mm);
            MaxHeight = Text(MaxHeight_100mm);
            WidthRange = MinWidth + " - " + MaxWidth;
            HeightRange = MinHeight + " - " + MaxHeight;
            var owner = Parent as PaperSizeSettingWindowPresentationModel;
            var editing = owner == null ? null : owner.Editing;
            var size = editing == null ? Size.Empty : PaperSizeTable.SizeOf(editing);
            Name = editing == null ? string.Empty : editing.Name;
            Width = editing == null ? string.Empty : Text(size.Width);
            Height = editing == null ? string.Empty : Text(size.Height);
        }

        private void Register()
        {
            var owner = Parent as PaperSizeSettingWindowPresentationModel;
            var name = (name_ ?? string.Empty).Trim();
            int width, height;
            var widthFits = Length(width_, MinWidth_100mm, MaxWidth_100mm, out width);
            var heightFits = Length(height_, MinHeight_100mm, MaxHeight_100mm, out height);
            var refusal =
                name.Length == 0 || name.Length > MaxNameLength || name.Any(c => char.IsControl(c) || IllegalNameCharacters.IndexOf(c) >= 0)
                    ? "IDS_MESSAGE_WARNING_CUSTOMPAPERNAME_ILLEGALCHAR"
                : owner != null && owner.IsNameTaken(name) ? "IDS_MESSAGE_WARNING_CUSTOMPAPERNAME_SAME"
                : !widthFits || !heightFits ? "IDS_MESSAGE_WARNING_INPUTVALUE_RANGE_ERROR"
                : null;
            if (refusal != null)
            {
                Services.ShowMessageBox(this, Services.GetString("IDS_CUSTOMPAPERSETTINGS_DIALOG_CAPTION"), Services.GetString(refusal),
                    MessageBox.Button.OK, MessageBox.Image.Warning, MessageBox.Result.OK);
                return;
            }
            if (owner != null)
            {
                owner.Register(name, new Size(width, height));
            }
        }

        /// <summary>Reads a length entered in the unit shown; false when it is no number or out of the limits.</summary>
        private bool Length(string text, int min_100mm, int max_100mm, out int length_100mm)
        {
            double value;
            length_100mm = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? (int)Math.Round(value * unit_100mm_) : 0;
            return length_100mm >= min_100mm && length_100mm <= max_100mm;
        }

        private string Text(double length_100mm)
        {
            return (length_100mm / unit_100mm_).ToString("F" + NumberOfDecimals, CultureInfo.CurrentCulture);
        }
    }
}
