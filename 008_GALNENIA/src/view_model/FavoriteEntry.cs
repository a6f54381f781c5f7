using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// A favorite or a print history entry as the preferences keep it: its name, comment, image
    /// file, time and print result, and the settings (printer, print, layout and color) it holds as
    /// "Key=Value" pairs. The favorites are kept under "Favorites.", the print history under
    /// "PrintHistory." (Count, then Name, Comment, ImageFileName, Time, Result and Settings of each).
    /// </summary>
    public class FavoriteEntry
    {
        public const string FavoritesKey = "Favorites";
        public const string PrintHistoryKey = "PrintHistory";

        /// <summary>How many favorites there may be, how long a name and a comment.</summary>
        public const int MaxFavorites = 20;
        public const byte MaxLengthOfName = 32;
        public const byte MaxLengthOfComment = 128;

        /// <summary>The newest entries of the print history that are kept.</summary>
        public const int MaxPrintHistories = 50;

        private static readonly string[] Fields = { "Name", "Comment", "ImageFileName", "Time", "Result", "Settings" };

        public FavoriteEntry()
        {
            Settings = new Dictionary<string, string>();
            Time = DateTime.Now;
        }

        public string Name { get; set; }
        public string Comment { get; set; }
        public string ImageFileName { get; set; }
        public DateTime Time { get; set; }
        public int Result { get; set; }
        public Dictionary<string, string> Settings { get; private set; }

        /// <summary>The time as the windows show it.</summary>
        public string DisplayTime
        {
            get { return Time.ToString("g", CultureInfo.CurrentCulture); }
        }

        public FavoriteEntry Clone()
        {
            var copy = (FavoriteEntry)MemberwiseClone();
            copy.Settings = new Dictionary<string, string>(Settings);
            return copy;
        }

        /// <summary>
        /// The SYBELIX key of the message that refuses <paramref name="name"/> beside the
        /// <paramref name="others"/>: empty, too long or already used; null when it is fine.
        /// </summary>
        public static string Refusal(string name, IEnumerable<FavoriteEntry> others)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return "IDS_MESSAGE_WARNING_FAVORITES_NAME";
            }
            if (name.Length > MaxLengthOfName)
            {
                return "IDS_MESSAGE_WARNING_FAVORITES_LIMIT_NAME_LENGTH";
            }
            return others.Any(e => e.Name == name) ? "IDS_MESSAGE_WARNING_FAVORITES_SAME_NAME" : null;
        }

        /// <summary>Shows the warning that the SYBELIX key names over the owner's window.</summary>
        public static void Warn(VisualPresentationModel owner, string key)
        {
            Services.ShowMessageBox(owner, Services.GetString("IDS_MYSETTINGS_FAVORITE"), Services.GetString(key),
                MessageBox.Button.OK, MessageBox.Image.Warning, MessageBox.Result.OK);
        }

        /// <summary>The entries kept under <paramref name="key"/>, in their order.</summary>
        public static List<FavoriteEntry> Load(string key)
        {
            var entries = new List<FavoriteEntry>();
            int count = PreferencesUtils.GetIntValue(key + ".Count");
            for (int i = 0; i < count; i++)
            {
                var prefix = key + "." + i + ".";
                var entry = new FavoriteEntry
                {
                    Name = PreferencesUtils.GetStringValue(prefix + "Name"),
                    Comment = PreferencesUtils.GetStringValue(prefix + "Comment"),
                    ImageFileName = PreferencesUtils.GetStringValue(prefix + "ImageFileName"),
                    Result = PreferencesUtils.GetIntValue(prefix + "Result"),
                };
                DateTime time;
                if (DateTime.TryParse(PreferencesUtils.GetStringValue(prefix + "Time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time))
                {
                    entry.Time = time;
                }
                foreach (var line in (PreferencesUtils.GetStringValue(prefix + "Settings") ?? string.Empty).Split('\n'))
                {
                    var separator = line.IndexOf('=');
                    if (separator > 0)
                    {
                        entry.Settings[line.Substring(0, separator)] = line.Substring(separator + 1);
                    }
                }
                entries.Add(entry);
            }
            return entries;
        }

        /// <summary>Keeps the entries under <paramref name="key"/>, in their order, and drops the ones kept before beyond them.</summary>
        public static void Save(string key, IList<FavoriteEntry> entries)
        {
            int oldCount = PreferencesUtils.GetIntValue(key + ".Count");
            for (int i = 0; i < entries.Count; i++)
            {
                var prefix = key + "." + i + ".";
                var entry = entries[i];
                PreferencesUtils.SetStringValue(prefix + "Name", entry.Name);
                PreferencesUtils.SetStringValue(prefix + "Comment", entry.Comment);
                PreferencesUtils.SetStringValue(prefix + "ImageFileName", entry.ImageFileName);
                PreferencesUtils.SetStringValue(prefix + "Time", entry.Time.ToString("o", CultureInfo.InvariantCulture));
                PreferencesUtils.SetValue(prefix + "Result", entry.Result);
                PreferencesUtils.SetStringValue(prefix + "Settings", string.Join("\n", entry.Settings.Select(s => s.Key + "=" + s.Value)));
            }
            for (int i = entries.Count; i < oldCount; i++)
            {
                foreach (var field in Fields)
                {
                    PreferencesUtils.SetStringValue(key + "." + i + "." + field, null);
                }
            }
            PreferencesUtils.SetValue(key + ".Count", entries.Count);
        }
    }
}
