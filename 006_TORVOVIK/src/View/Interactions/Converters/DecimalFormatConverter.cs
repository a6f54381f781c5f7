/*
 * Formats a double for display with a configurable number of decimals and parses edited text back,
 * remembering the last displayed value so that unparsable input falls back to it. Convert must run
 * before any formatting, since the fixed-decimal path reads the stored value rather than its
 * argument.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    class DecimalFormatConverter : IValueConverter
    {
        private int _numberOfDecimals;
        private double _defaultValue;
        private string _nagativeSign = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
        private string _numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        private double _mValue;

        public int NumberOfDecimals { get => _numberOfDecimals; set => _numberOfDecimals = value; }
        public double DefaultValue { get => _defaultValue; set => _defaultValue = value; }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast needs a boxed double; any other type throws here.
            _mValue = (double)value;
            return FormatDecimalString(value, NumberOfDecimals);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string val1 = value.ToString();

            //Check for null or empty  
            if (string.IsNullOrEmpty(val1))
            {
                return DefaultValue;
            }
            bool valid;
            double convertedValue;
            valid = double.TryParse(val1, out convertedValue);

            //Tries to convert to double 
            if (valid)
            {
                return convertedValue;
            }
            // Unparsable text, such as "12a", restores the value last passed to Convert.
            return _mValue;
        }

        private string FormatDecimalString(object value, int numberOfDecimal)
        {
            NumberFormatInfo provider = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
            provider.NumberGroupSeparator = string.Empty;
            string temporalString = value.ToString();
            if (numberOfDecimal == 0)
            {
                // With zero decimals the text is cut at the first character of the culture's
                // decimal separator, which truncates rather than rounds: 3.75 gives "3" and -3.75
                // gives "-3".
                if (temporalString.ToString().Contains(_numberDecimalSeparator))
                {
                    temporalString = temporalString.ToString().Split(_numberDecimalSeparator[0])[0];
                }
            }
            else
            {
                // For example, two decimals turns 1234.5 into "1234.50", with no group separators.
                temporalString = _mValue.ToString("F" + numberOfDecimal, provider);
            }
            return temporalString;
        }
    }
}
