using System.Globalization;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The configuration is kept in the preferences as "Configuration.&lt;PropertyName&gt;"; the
    /// other areas read it from there (a missing one is its default).
    /// </summary>
    public partial class ConfigurationInfoPresentationModel
    {
        public const string Prefix = "Configuration";

        private static readonly string[] SavedProperties =
        {
            "IsPrintPageByPage", "IsPrintUnits", "CurrentMarginBorderlessIndex", "IsPrintTopQuality", "UseMilimeter", "UseInch",
            "UsePrint", "UseSaveBox", "CurrentBoxNumber", "SavedDataName", "PrintAfterCompleteReception", "ShowAllConfirmDialogs",
            "IsPrintOneWay",
        };

        /// <summary>Loads what the preferences keep; the unit is the region's until one is kept.</summary>
        internal void Load()
        {
            if (PreferencesUtils.GetStringValue(EnvironmentPresentationModel.UnitKey) == null)
            {
                UseInch = !RegionInfo.CurrentRegion.IsMetric;
                UseMilimeter = !UseInch;
            }
            PropertyValues.Load(this, Prefix, SavedProperties);
        }

        /// <summary>Keeps the configuration in the preferences.</summary>
        internal void Save()
        {
            PropertyValues.Save(this, Prefix, SavedProperties);
        }
    }
}
