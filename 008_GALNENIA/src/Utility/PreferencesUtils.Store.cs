/*
 * Loads the preferences file once into a dictionary and serves typed getters and setters from that
 * cache, all under one lock. Each set rewrites the whole file from the cache. Values are escaped
 * so that one value always fits on one line. Numbers are stored in invariant-culture text, and any
 * unreadable value reads back as the type's zero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace GALNENIA.Utility
{
    /// <summary>
    /// The preferences, kept as "key=value" lines in a file in the user's application-data
    /// folder (GALNENIA/preferences.txt; the environment variable GALNENIA_PREFERENCES names
    /// another file). Each setter writes the file at once.
    /// </summary>
    public partial class PreferencesUtils
    {
        /// <summary>
        /// Guards values_ and path_ together. SetStringValue relies on path_ matching the
        /// dictionary that Values() returned inside the same lock.
        /// </summary>
        private static readonly object lock_ = new object();
        /// <summary>
        /// Null until the first access, then the parsed contents of the file named by path_.
        /// </summary>
        private static Dictionary<string, string> values_;
        private static string path_;

        /// <summary>The file the preferences are kept in.</summary>
        public static string FilePath
        {
            get
            {
                // The variable is read on every access, so changing it while the program runs
                // makes the next access load the other file.
                var overridePath = Environment.GetEnvironmentVariable("GALNENIA_PREFERENCES");
                if (!string.IsNullOrEmpty(overridePath))
                {
                    return overridePath;
                }
                var folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                return Path.Combine(Path.Combine(folder, "GALNENIA"), "preferences.txt");
            }
        }

        private static Dictionary<string, string> Values()
        {
            var path = FilePath;
            // A different path throws away the cache and reloads, so values set for the previous
            // path are not carried over.
            if (values_ == null || path_ != path)
            {
                values_ = new Dictionary<string, string>(StringComparer.Ordinal);
                path_ = path;
                // A missing file gives an empty dictionary. The file is only created by the first
                // set.
                if (File.Exists(path))
                {
                    foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        // Only the first '=' splits a line, so "a=b=c" gives key "a" and value
                        // "b=c". A line with no '=', or one starting with '=' (separator 0), is
                        // skipped. With duplicate keys, the last line wins.
                        var separator = line.IndexOf('=');
                        if (separator > 0)
                        {
                            values_[line.Substring(0, separator)] = Unescape(line.Substring(separator + 1));
                        }
                    }
                }
            }
            return values_;
        }

        private static string Escape(string value)
        {
            // Backslashes are doubled first, so the backslashes added for newlines are not doubled
            // again. For example, a value of a, newline, b is stored as the text a\nb.
            return value.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string value)
        {
            var text = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                // A backslash as the last character is kept as it is. Any other escaped character
                // stands for itself, so \\ gives \ and \x gives x.
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    i++;
                    text.Append(value[i] == 'n' ? '\n' : value[i] == 'r' ? '\r' : value[i]);
                }
                else
                {
                    text.Append(value[i]);
                }
            }
            return text.ToString();
        }

        /// <summary>The stored text of a key, or null when the key was never set.</summary>
        public static string GetStringValue(string key)
        {
            lock (lock_)
            {
                string value;
                // A missing key gives null rather than an empty string, so the typed getters can
                // tell "never set" apart from an empty value.
                return Values().TryGetValue(key, out value) ? value : null;
            }
        }

        /// <summary>
        /// A null value removes the key. Any other value replaces the key's value. In both cases
        /// the whole file is written again.
        /// </summary>
        public static void SetStringValue(string key, string value)
        {
            lock (lock_)
            {
                var values = Values();
                if (value == null)
                {
                    values.Remove(key);
                }
                else
                {
                    values[key] = value;
                }
                // Uses path_ rather than FilePath again, so the file written is the one the
                // dictionary was loaded from.
                var directory = Path.GetDirectoryName(path_);
                if (!string.IsNullOrEmpty(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                var lines = new List<string>();
                foreach (var pair in values)
                {
                    lines.Add(pair.Key + "=" + Escape(pair.Value));
                }
                // Writes every key in the dictionary's enumeration order and replaces the previous
                // file contents completely.
                File.WriteAllLines(path_, lines.ToArray(), Encoding.UTF8);
            }
        }

        /// <summary>0 when the key was never set or does not hold a number.</summary>
        public static int GetIntValue(string key)
        {
            int value;
            // TryParse fails on null, on non-numbers and on overflow, and each of these gives 0.
            // For example, "3000000000" gives 0 here but reads correctly through GetUintValue or
            // GetLonglongValue.
            return int.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static uint GetUintValue(string key)
        {
            uint value;
            return uint.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0u;
        }

        public static bool GetBoolValue(string key)
        {
            bool value;
            // bool.TryParse ignores case, so "True" (what SetValue(bool) writes) and "true" both
            // read as true. Anything else reads as false.
            return bool.TryParse(GetStringValue(key), out value) && value;
        }

        public static sbyte GetCharValue(string key)
        {
            sbyte value;
            // Reads a signed byte. "200" is out of range and gives 0, while GetUcharValue gives
            // 200 for the same text.
            return sbyte.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (sbyte)0;
        }

        public static byte GetUcharValue(string key)
        {
            byte value;
            return byte.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (byte)0;
        }

        public static short GetShortValue(string key)
        {
            short value;
            return short.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (short)0;
        }

        public static ushort GetUshortValue(string key)
        {
            ushort value;
            return ushort.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (ushort)0;
        }

        public static long GetLonglongValue(string key)
        {
            long value;
            return long.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0L;
        }

        public static ulong GetUlonglongValue(string key)
        {
            ulong value;
            return ulong.TryParse(GetStringValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0UL;
        }

        public static double GetDoubleValue(string key)
        {
            double value;
            // Float style with the invariant culture matches the "R" text written by
            // SetValue(double), so a stored value reads back as the same double.
            return double.TryParse(GetStringValue(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
        }

        public static void SetValue(string key, bool value)
        {
            // The invariant culture keeps what is written readable by the invariant-culture
            // getters, whatever the user's locale.
            SetStringValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetValue(string key, int value)
        {
            SetStringValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetValue(string key, uint value)
        {
            SetStringValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetValue(string key, long value)
        {
            SetStringValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetValue(string key, ulong value)
        {
            SetStringValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetValue(string key, double value)
        {
            // "R" produces text that parses back to exactly the same double.
            SetStringValue(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void SetValue(string key, string value)
        {
            // Passing null removes the key, as SetStringValue does.
            SetStringValue(key, value);
        }
    }
}
