using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>The roll paper option window: the roll paper width, its automatic cutting and "no spaces at top and bottom".</summary>
    public partial class RollPaperOptionWindowPresentationModel
    {
        /// <summary>The automatic cutting choices (TELLARIO keys), in the order of AutoCuttings.</summary>
        internal static readonly string[] AutoCuttingKeys =
        {
            "IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_YES",
            "IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_NO",
            "IDS_ROLLPAPER_OPTION_DIALOG_AUTOMATICCUTTING_CUT",
        };

        private int installedRollPaperIndex_;

        /// <summary>Shows the print settings' roll paper and options once the window is loaded.</summary>
        public override void WindowLoaded()
        {
            base.WindowLoaded();
            var area = Parent as PrintSettingsAreaPresentationModel;
            if (area == null)
            {
                return;
            }
            installedRollPaperIndex_ = area.CurrentRollPaperIndex;
            RollPaperOptions = new List<string>(area.RollPaperOptions);
            InstalledRollPaperName = installedRollPaperIndex_ >= 0 && installedRollPaperIndex_ < rollPaperOptions_.Count ? rollPaperOptions_[installedRollPaperIndex_] : null;
            CurrentRollPaperIndex = installedRollPaperIndex_;
            AutoCuttings = AutoCuttingKeys.Select(Services.GetString).ToList();
            CurrentAutoCuttingIndex = area.RollPaperAutoCuttingIndex;
            IsNoSpacesTopButton = area.IsRollPaperNoSpacesTopBottom;
        }
    }
}
