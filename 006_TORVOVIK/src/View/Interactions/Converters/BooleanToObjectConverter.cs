/*
 * Maps a bool binding value to one of two configured objects, and maps back by testing equality
 * with TrueValue.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    public class BooleanToObjectConverter : IValueConverter
    {
        public object TrueValue { get; set; }
        public object FalseValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (TrueValue == null || FalseValue == null)
            {
                throw new NotSupportedException();
            }

            // The as-cast gives null for a null or non-bool value, which is then rejected.
            var boolValue = value as bool?;
            if (!boolValue.HasValue)
            {
                throw new NotSupportedException();
            }

            return !boolValue.Value ? FalseValue : TrueValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (TrueValue == null || FalseValue == null)
            {
                throw new NotSupportedException();
            }

            // Any value not equal to TrueValue, including null or FalseValue, converts back to
            // false.
            return Equals(value, TrueValue);
        }
    }
}
