/*
 * Maps an int-valued setting to a nullable bool: 0 is false, 1 is true, and any other number is
 * null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    public class EnumBooleanPermitNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var enumValue = (int)value;
            return enumValue == 0 ? false :
                   enumValue == 1 ? true : (bool?)null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool? boolValue = (bool?) value;
            // Null maps back to 2, so a value such as 5 comes back as 2 after a round trip.
            return boolValue == false ? 0 : boolValue == true ? 1 : 2;
        }
    }
}
