using System;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>The custom print quality window: five levels from fast to fine, those finer than the medium allows disabled.</summary>
    public partial class CustomPrintQualityWindowPresentationModel
    {
        /// <summary>Lists the levels once the window is loaded, the one nearest the chosen quality selected.</summary>
        public override void WindowLoaded()
        {
            base.WindowLoaded();
            var area = Parent as PrintSettingsAreaPresentationModel;
            if (area == null)
            {
                return;
            }
            var keys = PrintSettingsAreaPresentationModel.CustomPrintQualityKeys;
            var finest = area.MaxPrinterResolution_dpi;
            var old = customPrintQualities_;
            CustomPrintQualities = keys.Select(key =>
            {
                var quality = Construct(new PrintQualityInfoPresentationModel());
                quality.Name = Services.GetString(key);
                quality.IsEnabled = PrintSettingsAreaPresentationModel.ResolutionOf(key) <= finest;
                return quality;
            }).ToList();
            old.ForEach(quality => quality.Destruct());
            var resolution = area.Resolution_dpi;
            CurrentCustomPrintQualityIndex = Math.Max(0, Array.FindLastIndex(keys, key => PrintSettingsAreaPresentationModel.ResolutionOf(key) <= resolution));
        }
    }
}
