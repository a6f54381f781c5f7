using System.Globalization;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The UI languages that the other settings offer, in the order of their list: each index is
    /// the language type less one (006's LanguageType) and has its language id.
    /// </summary>
    public partial class EnvironmentPresentationModel
    {
        public const string LanguageKey = "OtherSettings.CurrentLanguageIndex";
        public const string UnitKey = "Configuration.UseInch";

        internal static readonly string[] LanguageNames =
        {
            "IDS_OTHERSETTINGS_LANG_JAPANESE", "IDS_OTHERSETTINGS_LANG_ENGLISH", "IDS_OTHERSETTINGS_LANG_FRENCH",
            "IDS_OTHERSETTINGS_LANG_GERMAN", "IDS_OTHERSETTINGS_LANG_ITALIAN", "IDS_OTHERSETTINGS_LANG_SPANISH",
            "IDS_OTHERSETTINGS_LANG_CHINESE", "IDS_OTHERSETTINGS_LANG_RUSSIAN", "IDS_OTHERSETTINGS_LANG_KOREAN",
            "IDS_OTHERSETTINGS_LANG_PORTUGUESE",
        };

        internal static readonly string[] LanguageIDs =
        {
            "ja-JP", "en-US", "fr-FR", "de-DE", "it-IT", "es-ES", "zh-CN", "ru-RU", "ko-KR", "pt-BR",
        };

        /// <summary>The index of a culture's language in the list; English when the list lacks it.</summary>
        internal static int LanguageIndexOf(CultureInfo culture)
        {
            for (int i = 0; i < LanguageIDs.Length; i++)
            {
                if (LanguageIDs[i].StartsWith(culture.TwoLetterISOLanguageName + "-"))
                {
                    return i;
                }
            }
            return 1;
        }

        /// <summary>
        /// Takes up the UI language and the unit that the other settings keep; without them the
        /// user's own language and the region's unit stay.
        /// </summary>
        public void StartUserSettings()
        {
            var saved = PreferencesUtils.GetStringValue(LanguageKey);
            int index = PreferencesUtils.GetIntValue(LanguageKey);
            if (saved != null && index >= 0 && index < LanguageIDs.Length)
            {
                SetLanguage(index);
            }
            else
            {
                var culture = CultureInfo.CurrentUICulture;
                CurrentLanguageType = LanguageIndexOf(culture) + 1;
                CurrentLanguageID = string.IsNullOrEmpty(culture.Name) ? "en-US" : culture.Name;
            }
            if (PreferencesUtils.GetStringValue(UnitKey) != null)
            {
                CurrentUnitType = PreferencesUtils.GetBoolValue(UnitKey) ? UnitInch : UnitMillimeter;
            }
        }

        /// <summary>Makes the language at <paramref name="index"/> of the list the current one.</summary>
        internal void SetLanguage(int index)
        {
            CurrentLanguageType = index + 1;
            CurrentLanguageID = LanguageIDs[index];
        }
    }
}
