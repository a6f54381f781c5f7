/*
 * Shows a double rounded to a set number of decimals and parses edited text back, falling back to
 * the last shown value when parsing fails.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    public class RoundDigitConverter : IValueConverter
    {
        private uint _digitNumber = 0;
        private double _value;

        public uint DigitNumber
        {
            get => _digitNumber;
            set
            {
                _digitNumber = value;
                CreateStringFormat(value);
            }
        }

        /// <summary>
        /// Zero, or any count above 6, yields the integer format "0"; 1 to 6 append that many zeros
        /// after a point, so 3 gives "0.000" and 2.34567 shows as "2.346".
        /// </summary>
        public void CreateStringFormat(uint digitNumber)
        {
            _format = "0";
            if (1 <= digitNumber && digitNumber <= 6)
            {
                _format += ".";
                for (uint i = 1; i <= digitNumber; i++)
                {
                    _format += "0";
                }
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            _value = (double)value;
            return ((double)value).ToString(_format);
        }

        /// <summary>
        /// This initializer runs at construction, before XAML sets DigitNumber, so it does not undo
        /// the built format; if DigitNumber is never set, the empty format gives the general form.
        /// </summary>
        private string _format = string.Empty;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double convertedValue;
            bool valid = double.TryParse(value.ToString(), out convertedValue);
            if (valid)
            {
                return convertedValue;
            }

            return _value;
        }
    }
}
