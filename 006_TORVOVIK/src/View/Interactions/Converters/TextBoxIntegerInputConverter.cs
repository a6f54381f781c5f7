/*
 * Lets a text box edit an int: unparsable input is replaced by the last shown value, and the
 * result is clamped into MinValue to MaxValue, which default to the full int range.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{

    [ValueConversion(typeof(int), typeof(string))]
    public class TextBoxIntegerInputConverter : IValueConverter
    {
        private int mValue;
        public int MaxValue { get; set; }
        public int MinValue { get; set; }

        public TextBoxIntegerInputConverter()
        {
            this.MaxValue = int.MaxValue;
            this.MinValue = int.MinValue;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            mValue = (int)value;
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int convertedValue;    
            bool valid = int.TryParse(value.ToString(), out convertedValue);
            if (!valid)
            {
                convertedValue = mValue;
            }
            // With MaxValue 100, "250" becomes 100; "abc" after 42 was shown becomes 42 before
            // clamping.
            if (convertedValue > MaxValue)
            {
                convertedValue = MaxValue;
            }
            // The minimum is applied last, so if MinValue exceeds MaxValue the result is MinValue.
            if (convertedValue < MinValue)
            {
                convertedValue = MinValue;
            }
            // The result goes back as an int to match the source property.
            return convertedValue;
        }
    }
}
