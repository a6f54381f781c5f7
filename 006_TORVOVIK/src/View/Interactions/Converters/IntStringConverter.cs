/*
 * Shows a number as text and parses edited text back to an int, using a default supplied to the
 * constructor for empty text and the last shown value for unparsable text.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    class IntStringConverter : IValueConverter
    {
        private int mValue;
        private int defaultValue;

        public int Value { get { return mValue; } set { mValue = value; } }
        public int DefaultValue { get { return defaultValue; } set { defaultValue = value; } }

        public IntStringConverter(int defaultValue)
        {
            this.defaultValue = defaultValue;
        }

        #region IValueConverter メンバ

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed double, and only its integer part is remembered: 2.9 is
            // stored as 2 while "2.9" is shown.
            mValue = (int)(double)value;
            return value.ToString();
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string val1 = (string)value;

            //Check for null or empty
            if (string.IsNullOrEmpty(val1))
            {
                return defaultValue;
            }

            bool valid;
            int convertedValue;
            // Text with a decimal point, such as "2.5", fails the int parse and so yields the
            // remembered value.
            valid = int.TryParse(value.ToString(), out convertedValue);

            //Tries to convert to int 
            if (valid)
            {
                return convertedValue;
            }
            else
            {
                return mValue;
            }
        }

        #endregion
    }
}
