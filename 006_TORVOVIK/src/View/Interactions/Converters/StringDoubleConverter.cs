using System;
using System.Globalization;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    /// <summary>
    /// Runs the other way from most converters here: the source is text and the target a double,
    /// and the last double sent back is reused when the text does not parse.
    /// </summary>
    public class StringDoubleConverter : IValueConverter
    {
        private double mValue;
         public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool valid;
            double convertedValue;
            valid = double.TryParse(value.ToString(), out convertedValue);
            //Tries to comvert to double - no real info needed
            if (valid)
            {
                return convertedValue;
            }
            // Before any ConvertBack, this fallback is 0.
            return mValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            mValue = (double)value;
            return mValue.ToString();
        }
    }
}
