/*
 * Builds the texts of the borderless margin levels from their keys and sets the configuration's
 * print defaults: the standard margin level, printing on, the other print switches off, and the
 * unit from the current region. Load calls SetDefaults before it reads the preferences, so any
 * value kept there replaces these.
 */
using System;
using System.Globalization;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>The configuration's paper information and defaults.</summary>
    public partial class ConfigurationInfoPresentationModel
    {
        /// <summary>The levels of a borderless print's margin (TELLARIO keys), in the order of MarginBorderlessLevels.</summary>
        internal static readonly string[] MarginBorderlessLevelKeys =
        {
            "IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_NONE",
            "IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_SMALL",
            "IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_STANDARD",
            "IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_MEDIUM",
            "IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_LARGE",
        };

        private void ListMarginBorderlessLevels()
        {
            // Select keeps the order of the keys, so an index into MarginBorderlessLevelKeys picks
            // the same level's text here.
            MarginBorderlessLevels = MarginBorderlessLevelKeys.Select(Services.GetString).ToList();
        }

        private void SetDefaults()
        {
            // The list is filled first so that the index chosen next points into it.
            ListMarginBorderlessLevels();
            // The standard key is third in MarginBorderlessLevelKeys, so this gives index 2.
            CurrentMarginBorderlessIndex = Array.IndexOf(MarginBorderlessLevelKeys, "IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_STANDARD");
            IsPrintPageByPage = false;
            IsPrintUnits = false;
            IsPrintTopQuality = false;
            // Both units come from one IsMetric test, so exactly one is on: a metric region gives
            // millimetres, any other gives inches.
            UseMilimeter = RegionInfo.CurrentRegion.IsMetric;
            UseInch = !RegionInfo.CurrentRegion.IsMetric;
            UsePrint = true;
            UseSaveBox = false;
            PrintAfterCompleteReception = false;
            ShowAllConfirmDialogs = false;
            IsPrintOneWay = false;
        }
    }
}
