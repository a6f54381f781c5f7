using System;
using System.Globalization;

namespace galnenia.view_model
{
    /// <summary>
    /// Lengths of 1/100 mm shown as text in the user's unit: millimetres with one decimal or
    /// inches with two, as the application's environment says (<see cref="EnvironmentPresentationModel.CurrentUnitType"/>).
    /// </summary>
    public sealed class UnitLength
    {
        private readonly bool isInch_;

        private UnitLength(bool isInch)
        {
            isInch_ = isInch;
        }

        /// <summary>The unit of the application that a model belongs to (millimetres when there is none).</summary>
        public static UnitLength Of(ObjectPresentationModel model)
        {
            while (model != null && !(model is ApplicationPresentationModel))
            {
                model = model.Parent;
            }
            var application = (ApplicationPresentationModel)model;
            return new UnitLength(application != null && application.Environment != null
                && application.Environment.CurrentUnitType == EnvironmentPresentationModel.UnitInch);
        }

        /// <summary>EnvironmentPresentationModel.UnitMillimeter or UnitInch.</summary>
        public int Type
        {
            get { return isInch_ ? EnvironmentPresentationModel.UnitInch : EnvironmentPresentationModel.UnitMillimeter; }
        }

        public uint Decimals
        {
            get { return isInch_ ? 2u : 1u; }
        }

        /// <summary>The step of an up-down control, one unit of the last decimal.</summary>
        public double Increment
        {
            get { return isInch_ ? 0.01 : 0.1; }
        }

        public string Name
        {
            get { return Services.GetString(isInch_ ? "IDS_ANY_INCHES" : "IDS_ANY_MM"); }
        }

        private double Per100mm
        {
            get { return isInch_ ? 2540.0 : 100.0; }
        }

        public string Format(int length_100mm)
        {
            return (length_100mm / Per100mm).ToString("F" + Decimals, CultureInfo.CurrentCulture);
        }

        /// <summary>"minimum - maximum", for a limit shown beside a box.</summary>
        public string FormatRange(int minimum_100mm, int maximum_100mm)
        {
            return Format(minimum_100mm) + " - " + Format(maximum_100mm);
        }

        /// <summary>Reads a length typed in the unit; false when the text is no number.</summary>
        public bool TryParse(string text, out int length_100mm)
        {
            double value;
            length_100mm = 0;
            if (string.IsNullOrWhiteSpace(text) || !double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                || double.IsNaN(value) || Math.Abs(value * Per100mm) > int.MaxValue / 2)
            {
                return false;
            }
            length_100mm = (int)Math.Round(value * Per100mm);
            return true;
        }
    }
}
