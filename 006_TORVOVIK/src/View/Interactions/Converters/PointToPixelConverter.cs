/*
 * Converts a font size in points to WPF device-independent pixels through FontSizeConverter, and
 * pixels back to points.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    public class PointToPixelConverter : IValueConverter
    {
        private System.Windows.FontSizeConverter fontSizeConverter_;
        private System.Windows.FontSizeConverter FontSizeConverter
        {
            get
            {
                return fontSizeConverter_ ?? new System.Windows.FontSizeConverter();
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both directions parse the value's text in the current culture and throw
            // NotSupportedException when it is null or not a number.
            if (!double.TryParse(value?.ToString(), out var point))
            {
                throw new NotSupportedException();
            }
            // FontSizeConverter reads the pt suffix at 96/72 pixels per point, so 12 becomes 16.
            return FontSizeConverter.ConvertFromString($"{point}pt");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A pixel value of 16, divided by the 1pt size of 4/3, gives back 12.
            if (!double.TryParse(value?.ToString(), out var pixel))
            {
                throw new NotSupportedException();
            }
            // Dividing by the pixel size of one point turns the pixels back into points.
            return pixel / (double)FontSizeConverter.ConvertFromString("1pt");
        }
    }
}
