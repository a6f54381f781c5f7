/*
 * Turns a numeric alignment code into a WPF TextAlignment for one-way bindings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TORVOVIK.View.Interactions.Converters
{
    public class NumToTextAlignment : IValueConverter
    {
        private static readonly IReadOnlyDictionary<int, TextAlignment> TextAlignmentMap = new Dictionary<int, TextAlignment>
        {
            { 0, TextAlignment.Left },
            { 1, TextAlignment.Center },
            { 2, TextAlignment.Right },
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing the value's text accepts both an int 1 and a string "1"; null, non-numeric
            // text and codes outside 0 to 2 throw NotSupportedException.
            if (!int.TryParse(value?.ToString(), out var intValue) ||
                !TextAlignmentMap.TryGetValue(intValue, out var alignment))
            {
                throw new NotSupportedException();
            }

            return alignment;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // There is no reverse mapping, so bindings must be one-way.
            throw new NotSupportedException();
        }
    }
}
