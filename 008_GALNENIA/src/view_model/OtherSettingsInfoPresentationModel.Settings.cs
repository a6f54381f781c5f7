using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The other settings are kept in the preferences as "OtherSettings.&lt;PropertyName&gt;"; the
    /// other areas read them from there (a missing one is its default).
    /// </summary>
    public partial class OtherSettingsInfoPresentationModel
    {
        public const string Prefix = "OtherSettings";

        /// <summary>The applications whose color matching the lists choose, in the order of ShowReferenceDialog's index.</summary>
        private static readonly string[] Applications = { "DPP", "PS", "PSE", "PSLR", "PPL" };

        /// <summary>The color matchings of each list; the last one is a monitor profile that the reference button picks.</summary>
        private static readonly string[] ColorMatchings =
        {
            "IDS_OTHERSETTINGS_OS_SETTINGS", "IDS_OTHERSETTINGS_SRGB", "IDS_OTHERSETTINGS_ADOBERGB", "IDS_OTHERSETTINGS_MONITOR_PROFILE",
        };

        private static readonly string[] SavedProperties = new[]
        {
            "IsShowPrintableArea", "IsShowUsingHightDefinition", "IsReflectColorAdjustInPreview", "IsTargetOfCurrentImage",
            "CurrentLanguageIndex", "UseOnlyApplyPreview", "UseApplyPreviewThumbnail",
        }.Concat(Applications.SelectMany(a => new[] { "CurrentMatchingTypeIndex" + a, "Selected" + a + "MonitorProfileName" })).ToArray();

        /// <summary>The lists are filled and the kept settings loaded over the defaults.</summary>
        public OtherSettingsInfoPresentationModel()
        {
            languages_ = EnvironmentPresentationModel.LanguageNames.Select(Services.GetString).ToList();
            var matchings = ColorMatchings.Select(Services.GetString).ToList();
            dPPcolorMatchings_ = matchings;
            pSColorMatchings_ = matchings;
            pSEColorMatchings_ = matchings;
            pSLRColorMatchings_ = matchings;
            pPLColorMatchings_ = matchings;
            SetDefaults();
            PropertyValues.Load(this, Prefix, SavedProperties);
            UpdateReferenceButtons();
        }

        /// <summary>Keeps the settings in the preferences.</summary>
        internal void Save()
        {
            PropertyValues.Save(this, Prefix, SavedProperties);
        }

        private void SetDefaults()
        {
            IsShowPrintableArea = true;
            IsShowUsingHightDefinition = false;
            IsReflectColorAdjustInPreview = true;
            IsTargetOfCurrentImage = true;
            CurrentLanguageIndex = EnvironmentPresentationModel.LanguageIndexOf(CultureInfo.InstalledUICulture);
            UseOnlyApplyPreview = true;
            UseApplyPreviewThumbnail = false;
            foreach (var application in Applications)
            {
                PropertyValues.Set(this, "CurrentMatchingTypeIndex" + application, "0");
                PropertyValues.Set(this, "Selected" + application + "MonitorProfileName", null);
            }
            UpdateReferenceButtons();
        }

        /// <summary>A reference button is enabled while its list has the monitor profile chosen.</summary>
        private void UpdateReferenceButtons()
        {
            var profile = (ColorMatchings.Length - 1).ToString(CultureInfo.InvariantCulture);
            foreach (var application in Applications)
            {
                var enabled = PropertyValues.Get(this, "CurrentMatchingTypeIndex" + application) == profile;
                PropertyValues.Set(this, "Is" + application + "ReferenceButtonEnabled", enabled.ToString());
            }
        }

        /// <summary>Asks for the monitor profile file of the list at <paramref name="index"/>.</summary>
        private void ChooseMonitorProfile(int index)
        {
            var files = new List<string>();
            int filterIndex = 1;
            if (Services.ShowOpenFileDialog(this, files, Services.GetString("IDS_OPEN_ICCPROFILE"), ref filterIndex, string.Empty, false) && files.Count > 0)
            {
                PropertyValues.Set(this, "Selected" + Applications[index] + "MonitorProfileName", files[0]);
            }
        }
    }
}
