/*
 * Turns a metric flag into the unit label shown next to lengths, and turns the label back into the
 * flag.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TORVOVIK.Common;

namespace TORVOVIK.View.Interactions.Converters
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class DisplayUnitConverter : IValueConverter
    {
        /// <summary>
        /// Both labels are read from resources once, when the converter is created.
        /// </summary>
        private string metricString = ResourceManager.GetString("IDS_ANY_MM");
        private string inchString = ResourceManager.GetString("IDS_ANY_INCHES");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var isMetric = (bool)value;

            if (false == isMetric)
            {
                return inchString;
            }
            return metricString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the metric label converts back to true; anything else gives false.
            return metricString.Equals(value);
        }
    }
}
