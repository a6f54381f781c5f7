using System;
using System.Globalization;
using System.Windows.Data;
using TORVOVIK.ViewModel;

namespace TORVOVIK.View.Interactions.Converters
{
    /// <summary>
    /// Turns a colour view model (an RgbaColorViewModel) into the frozen brush of its colour; no
    /// colour gives no brush.
    /// </summary>
    public class ColorToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var color = value as IConvertibleToSolidColorBrush;
            return color == null ? null : color.ToSolidColorBrush(true);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
