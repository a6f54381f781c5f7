using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The colour management area's part in the colour settings: the colour mode (colour or
    /// monochrome) and the highlight correction's check box, both of the main window's target
    /// images.
    /// </summary>
    public partial class ColorManagementSettingsAreaPresentationModel
    {
        /// <summary>The values of <see cref="UsingHRPStateID"/>: off, on, and mixed among the target images.</summary>
        public const int HRPStateOff = 0;
        public const int HRPStateOn = 1;
        public const int HRPStateMixed = 2;

        /// <summary>The area owns its colour modes (colour, then monochrome), announced through their Constructed callbacks.</summary>
        public ColorManagementSettingsAreaPresentationModel()
        {
            colorModes_ = new[] { "IDS_MAIN_COLORMANAGEMENT_COLORMODE_DRIVERMATCHING", "IDS_MAIN_COLORMANAGEMENT_COLORMODE_GRAYSCALE" }.Select(key =>
            {
                var mode = Construct(new ColorModePresentationModel());
                mode.Name = Services.GetString(key);
                return mode;
            }).ToList();
            currentColorMode_ = colorModes_[0];
            isHRPVisibility_ = 0;
            isHRPSettingVisibility_ = 0;
        }

        /// <summary>Shows the colour mode and the highlight correction of the main window's target images.</summary>
        public void ShowSettings()
        {
            var window = MainWindowPresentationModel.Of(this);
            var image = window == null ? null : window.ColorImage;
            var targets = window == null ? new List<DocumentImage>() : window.ColorTargets;
            CurrentColorMode = colorModes_[image != null && image.ColorSettings.IsMonochrome ? 1 : 0];
            int usingCount = targets.Count(t => t.ColorSettings.UseHighlightCorrection);
            UsingHRPStateID = usingCount == 0 ? HRPStateOff : usingCount == targets.Count ? HRPStateOn : HRPStateMixed;
            IsHRPEnable = image != null;
            IsHRPSettingEnable = usingHRPStateID_ == HRPStateOn;
        }

        private void ChangeColorMode()
        {
            var window = MainWindowPresentationModel.Of(this);
            if (window == null || !colorModes_.Contains(currentColorMode_))
            {
                return;
            }
            bool monochrome = currentColorMode_ == colorModes_[1];
            window.ChangeColor(s => s.IsMonochrome = monochrome);
            ShowSettings();
        }

        private void ChangeHighlightCorrection()
        {
            var window = MainWindowPresentationModel.Of(this);
            if (window == null || usingHRPStateID_ == HRPStateMixed)
            {
                return;
            }
            bool use = usingHRPStateID_ == HRPStateOn;
            window.ChangeColor(s => s.UseHighlightCorrection = use);
            ShowSettings();
        }
    }
}
