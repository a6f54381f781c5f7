using System;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The preview's zoom: one of the presets of the tool bar's list (six percentages, the whole
    /// page, the paper's width). Zooming in or out goes to the next percentage; the tool bar and the
    /// main window show the zoom in force and whether it can grow or shrink.
    /// </summary>
    public partial class PreviewAreaPresentationModel
    {
        /// <summary>View units (1/96 inch) per 1/100 mm at 100 %.</summary>
        private const double ViewUnitsPer100mm = 96.0 / 2540.0;

        /// <summary>The percentages of the presets, in the order of the list.</summary>
        internal static readonly double[] ZoomPercents = { 25, 50, 75, 100, 200, 400 };
        internal const int ZoomPresetAllDisplay = 6;
        internal const int ZoomPresetWidthFit = 7;

        private static readonly string[] ZoomPresetKeys =
        {
            "IDS_MAIN_MENU_ZOOM_25", "IDS_MAIN_MENU_ZOOM_50", "IDS_MAIN_MENU_ZOOM_75", "IDS_MAIN_MENU_ZOOM_100",
            "IDS_MAIN_MENU_ZOOM_200", "IDS_MAIN_MENU_ZOOM_400", "IDS_TOOLTIP_TOOLS_FIT", "IDS_MAIN_TOOLBAR_FIT_WIDTH",
        };

        private int zoomPreset_ = ZoomPresetAllDisplay;

        /// <summary>The zoom in force, in percent of the paper's real size.</summary>
        private double zoomPercent_ = 100;

        /// <summary>Zooms to a preset of the list (an index of ZoomPresetItems); another value does nothing.</summary>
        public void SetZoomPreset(int preset)
        {
            if (preset < 0 || preset > ZoomPresetWidthFit)
            {
                return;
            }
            zoomPreset_ = preset;
            Redraw();
        }

        /// <summary>Zooms to the next larger percentage.</summary>
        public void ZoomIn()
        {
            int next = Array.FindIndex(ZoomPercents, p => p > zoomPercent_ + 0.5);
            if (next >= 0)
            {
                SetZoomPreset(next);
            }
        }

        /// <summary>Zooms to the next smaller percentage.</summary>
        public void ZoomOut()
        {
            int next = Array.FindLastIndex(ZoomPercents, p => p < zoomPercent_ - 0.5);
            if (next >= 0)
            {
                SetZoomPreset(next);
            }
        }

        /// <summary>
        /// View units per 1/100 mm for the preset in force; a fit is to the room the view leaves
        /// (view units) for the paper.
        /// </summary>
        private double ZoomScale(Size paper, double roomWidth, double roomHeight)
        {
            double fitWidth = paper.Width > 0 ? Math.Max(roomWidth, 1) / paper.Width : ViewUnitsPer100mm;
            double fitHeight = paper.Height > 0 ? Math.Max(roomHeight, 1) / paper.Height : ViewUnitsPer100mm;
            double scale;
            switch (zoomPreset_)
            {
                case ZoomPresetAllDisplay: scale = Math.Min(fitWidth, fitHeight); break;
                case ZoomPresetWidthFit: scale = fitWidth; break;
                default: scale = ZoomPercents[zoomPreset_] / 100 * ViewUnitsPer100mm; break;
            }
            zoomPercent_ = scale / ViewUnitsPer100mm * 100;
            return scale;
        }

        /// <summary>The tool bar's list of presets.</summary>
        private void ShowZoomPresets()
        {
            var mainWindow = MainWindowPresentationModel.Of(this);
            mainWindow.ToolBarArea.ZoomPresetItems = ZoomPresetKeys.Select(Services.GetString).ToList();
        }

        /// <summary>Shows the zoom in force on the tool bar and whether it can grow or shrink.</summary>
        private void ShowZoom(MainWindowPresentationModel mainWindow)
        {
            bool canZoomIn = zoomPercent_ < ZoomPercents[ZoomPercents.Length - 1] - 0.5;
            bool canZoomOut = zoomPercent_ > ZoomPercents[0] + 0.5;
            mainWindow.ToolBarArea.ShowZoom(zoomPreset_, string.Format(CultureInfo.InvariantCulture, "{0:0}%", zoomPercent_), canZoomIn, canZoomOut);
            mainWindow.CanZoomIn = canZoomIn;
            mainWindow.CanZoomOut = canZoomOut;
        }
    }
}
