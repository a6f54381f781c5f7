/*
 * Shows a stored length as two-decimal text in the unit chosen by a bound metric flag, and turns
 * edited text back into the stored integer plus that flag. The flag lives in a static field, so
 * all instances share the value set by the most recent Convert, and ConvertBack reads it from
 * there.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using TORVOVIK.Utility;

namespace TORVOVIK.View.Interactions.Converters
{
    public class DisplayUnitValueConverter : IMultiValueConverter
    {
        private static bool? isMetric;

        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            isMetric = (bool)value[1];
            var val = 0.0d;

            try
            {
                val = System.Convert.ToDouble(value[0], Thread.CurrentThread.CurrentUICulture);
            }
            catch (Exception)
            {
                return DependencyProperty.UnsetValue;
            }

            if (isMetric == false)
            {
                val = UnitConverter.Length100mmToInch(val);
            }
            else
            {
                // Metric values are divided by 100, so 1050 shows as "10.50".
                val /= 100;
            }
            return string.Format("{0:0.00}", val);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            var val = 0.0d;

            try
            {
                val = System.Convert.ToDouble(value, Thread.CurrentThread.CurrentUICulture);
            }
            catch (Exception)
            {
                // Unparsable text returns UnsetValue for the length, so no new length is set, and
                // passes the flag back unchanged.
                return new object[] { DependencyProperty.UnsetValue, isMetric };
            }

            if (isMetric == false)
            {
                // Inch input is rounded to two decimals before conversion, so 1.234 is treated as
                // 1.23.
                val = Math.Round(val, 2, MidpointRounding.AwayFromZero);
                val = UnitConverter.InchTo100mm(val);
            }
            else
            {
                val *= 100;
                val = Math.Round(val, MidpointRounding.AwayFromZero);
            }

            return new object[] { MathHelper.DoubleToInt32(val), isMetric };
        }
    }
}
