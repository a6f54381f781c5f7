using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace PrintJobManager.Utility
{
    /// <summary>
    /// Class: DateTime conversion class
    /// </summary>
    internal static class DateTimeConverter
    {
        /// <summary>
        /// Convert from character string to DateTime
        /// </summary>
        /// <param name="value">String value</param>
        /// <param name="format">Format</param>
        /// <returns>DateTime</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "By design")]
        public static DateTime? ToDateTime(string value, string format)
        {
            // Invariant culture and an exact format make parsing independent of the user's locale;
            // a null value or a mismatch gives null.
            DateTime date;
            if (DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) == true)
            {
                return date;
            }
            else
            {
                return null;
            }
        }
    }
}
