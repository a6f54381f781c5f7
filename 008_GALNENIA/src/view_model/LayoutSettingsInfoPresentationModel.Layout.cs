using System.Linq;

namespace galnenia.view_model
{
    /// <summary>The layout part of the other settings window.</summary>
    public partial class LayoutSettingsInfoPresentationModel
    {
        /// <summary>
        /// The defaults: images fitted inside their slots, a registered layout applied to all pages,
        /// the slot size last used (also when another application starts the editor), the fixed
        /// layouts' spacing as the slot margin, the first paper size for the slot size.
        /// </summary>
        private void SetDefaults()
        {
            var unit = UnitLength.Of(this);
            IsInscribe = true;
            IsCircumscribe = false;
            IsRegisteredLayoutApplyAllPages = true;
            IsRegisteredLayoutAddNewPages = false;
            UseLastSlotSize = true;
            UseSettingSlotSize = false;
            UseLastLaunchSettingLaunchOtherApp = true;
            UseSlotSizeSettingLaunchOtherApp = false;
            SlotMargin = unit.Format(PageLayout.Spacing_100mm);
            SelectedPaperSize = PaperSizeItems.FirstOrDefault();
        }
    }
}
