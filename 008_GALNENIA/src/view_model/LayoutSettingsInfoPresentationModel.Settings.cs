using System;
using System.Globalization;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The layout settings are kept in the preferences as "LayoutSettings.&lt;PropertyName&gt;", the
    /// slot margin in 1/100 mm ("LayoutSettings.SlotMargin_100mm") and the slot size's paper by its
    /// Id ("LayoutSettings.SlotPaperSize"); the layout area reads them from there (a missing one is
    /// its default).
    /// </summary>
    public partial class LayoutSettingsInfoPresentationModel
    {
        public const string Prefix = "LayoutSettings";

        /// <summary>The widest slot margin.</summary>
        public const int MaxSlotMargin_100mm = 2000;

        private const string SlotMarginKey = Prefix + ".SlotMargin_100mm";
        private const string SlotPaperSizeKey = Prefix + ".SlotPaperSize";

        private static readonly string[] SavedProperties =
        {
            "IsInscribe", "IsCircumscribe", "IsRegisteredLayoutApplyAllPages", "IsRegisteredLayoutAddNewPages", "UseLastSlotSize",
            "UseSettingSlotSize", "UseLastLaunchSettingLaunchOtherApp", "UseSlotSizeSettingLaunchOtherApp",
        };

        /// <summary>The kept slot margin: the space between the slots that the custom layout makes.</summary>
        internal static int KeptSlotMargin_100mm
        {
            get { return PreferencesUtils.GetStringValue(SlotMarginKey) == null ? PageLayout.Spacing_100mm : PreferencesUtils.GetIntValue(SlotMarginKey); }
        }

        /// <summary>The Id of the paper whose size the custom layout's slots take; null while the last slot's size is used.</summary>
        internal static string KeptSlotPaperSize
        {
            get { return PreferencesUtils.GetBoolValue(Prefix + ".UseSettingSlotSize") ? PreferencesUtils.GetStringValue(SlotPaperSizeKey) : null; }
        }

        /// <summary>True when images placed in the custom layout fill their slots (cut) rather than fit inside them.</summary>
        internal static bool IsCircumscribeKept
        {
            get { return PreferencesUtils.GetBoolValue(Prefix + ".IsCircumscribe"); }
        }

        /// <summary>True when a registered layout is applied to a page added for it rather than to all pages.</summary>
        internal static bool IsRegisteredLayoutAddNewPagesKept
        {
            get { return PreferencesUtils.GetBoolValue(Prefix + ".IsRegisteredLayoutAddNewPages"); }
        }

        /// <summary>
        /// Loads what the preferences keep over the defaults, in the unit in force, with the print
        /// settings' paper sizes for the slot size.
        /// </summary>
        internal void Load()
        {
            var unit = UnitLength.Of(this);
            Unit = unit.Name;
            NumberOfDecimals = (int)unit.Decimals;
            IncrementConstant = unit.Increment.ToString(CultureInfo.CurrentCulture);
            MinSlotMargin = unit.Format(0);
            MaxSlotMargin = unit.Format(MaxSlotMargin_100mm);
            PaperSizeItems = PrintSettingsAreaPresentationModel.Of(this).PaperSizeItems;
            SetDefaults();
            PropertyValues.Load(this, Prefix, SavedProperties);
            SlotMargin = unit.Format(KeptSlotMargin_100mm);
            var paper = PreferencesUtils.GetStringValue(SlotPaperSizeKey);
            SelectedPaperSize = PaperSizeItems.Find(p => p.Id == paper) ?? SelectedPaperSize;
        }

        /// <summary>Keeps the settings in the preferences; a slot margin that is no number keeps the last one, one out of its limits is brought within them.</summary>
        internal void Save()
        {
            PropertyValues.Save(this, Prefix, SavedProperties);
            int margin;
            if (UnitLength.Of(this).TryParse(SlotMargin, out margin))
            {
                PreferencesUtils.SetValue(SlotMarginKey, Math.Min(Math.Max(margin, 0), MaxSlotMargin_100mm));
            }
            PreferencesUtils.SetStringValue(SlotPaperSizeKey, SelectedPaperSize == null ? null : SelectedPaperSize.Id);
        }

        /// <summary>The paper size list is for the slot size setting, also when another application starts the editor.</summary>
        private void UpdateCanSetSlotSizeSetting()
        {
            CanSetSlotSizeSetting = useSettingSlotSize_ || useSlotSizeSettingLaunchOtherApp_;
        }
    }
}
