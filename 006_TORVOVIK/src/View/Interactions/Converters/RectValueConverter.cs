/*
 * Formats a rectangle view model's width and height as "W x H" text in metric or inch units. The
 * unit flag is taken from the second binding value on the first Convert of any instance and then
 * kept for the whole process, because the field is static.
 */
using System;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    public class RectValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// 解像度単位の変更はアプリケーションの起動時のみ。
        /// 起動後に変更が反映されることはないものとして処理する
        /// </summary>
        private static bool? isMetric = null;
        private static string rectFormat = "{0:0.00} x {1:0.00}";
        private static string rectUndefined = "Undefined Value";

        #region IMultiValueConverter メンバ

        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (isMetric == null)
            {
                // The cast needs a bool in the second slot on this first call; later calls ignore
                // that slot.
                isMetric = (bool)value[1];
            }
            if (!(value[0] is TORVOVIK.ViewModel.RectViewModel info))
            {
                // A null or any other type in the first slot shows the fixed undefined text
                // instead of throwing.
                return rectUndefined;
            }
            // 100=1inchに変更
            var width = ConvertUnit(info.Width);
            var height = ConvertUnit(info.Height);
            // In metric, width 1000 and height 500 give "10.00 x 5.00".
            return string.Format(rectFormat, width, height);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Metric values are stored in hundredths, so 2970 shows as 29.70; otherwise the value goes
        /// through Length100mmToInch.
        /// </summary>
        private double ConvertUnit(double v)
        {
            if (isMetric == false)
            {
                v = TORVOVIK.Utility.UnitConverter.Length100mmToInch(v);
            }
            else
            {
                v = v / 100;
            }
            return v;
        }
    }
}
