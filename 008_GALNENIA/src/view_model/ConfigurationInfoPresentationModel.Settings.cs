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

        /// <summary>
        /// Fills the lists and sets the defaults (the unit is the region's), then loads what the
        /// preferences keep over them; the confirmation switch can always be changed.
        /// </summary>
        internal void Load()
        {
            SetDefaults();
            PropertyValues.Load(this, Prefix, SavedProperties);
            CanChangeShowAllConfirmDialogs = true;
        }

        /// <summary>Keeps the configuration in the preferences.</summary>
        internal void Save()
        {
            PropertyValues.Save(this, Prefix, SavedProperties);
        }
    }
}
