using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The pattern print: the shown image in a grid of variations of its colour settings, on the
    /// paper of the document (in mm), each with its values written under it. The window's colour
    /// settings panel edits a copy of the image's settings, the centre of the grid; its settings
    /// panel chooses the grid's size, step and colour balance type. Ok gives the image the
    /// copy's settings, the variation the user chose and typed in.
    /// </summary>
    public partial class PatternPrintWindowPresentationModel
    {
        /// <summary>The longer side, in pixels, of each pattern's image.</summary>
        public const int PatternImageSize = 300;

        /// <summary>View units a millimetre of the paper.</summary>
        public const double ViewScale = 2.5;

        private ColorSettings settings_ = new ColorSettings();
        private Bitmap source_;

        /// <summary>The settings of each pattern, in reading order (the centre one is the settings being edited).</summary>
        public List<ColorSettings> Variations { get; private set; }

        /// <summary>Takes the shown image and its settings and makes the pattern.</summary>
        public void ShowPattern()
        {
            var window = MainWindowPresentationModel.Of(this);
            var image = window == null ? null : window.ColorImage;
            if (image != null)
            {
                settings_ = image.ColorSettings.Clone();
                using (var full = image.LoadFull())
                {
                    source_ = DocumentImage.Scale(full, PatternImageSize);
                }
            }
            PatternPrintSettingsPanel.ShowTypes(settings_.IsMonochrome);
            PatternPrintSettingsPanel.ChoiceChanged += MakePattern;
            ColorSettingsPanel.EditOwnSettings(settings_);
            ColorSettingsPanel.OwnSettingsChanged += MakePattern;
            // A new transform, so that the view takes its scale (it reads a transform when it is replaced).
            var affine = Construct(new AffineTransformPresentationModel());
            affine.M11 = ViewScale;
            affine.M22 = ViewScale;
            var old = affine_MtoV_;
            Affine_MtoV = affine;
            old.Destruct();
            MakePattern();
        }

        /// <summary>
        /// The variations around <paramref name="center"/>, <paramref name="size"/> a side in
        /// reading order. All directions: cyan grows to the right, magenta upwards; brightness and
        /// contrast, and the tone point, likewise. One direction: the value grows by a step a
        /// pattern along the rows, the centre pattern keeping it. Values stay within their ranges.
        /// </summary>
        public static List<ColorSettings> MakeVariations(ColorSettings center, int size, int step, string type)
        {
            var variations = new List<ColorSettings>();
            int half = size / 2;
            for (int index = 0; index < size * size; index++)
            {
                int across = index % size - half;
                int up = half - index / size;
                int along = index - size * size / 2;
                var v = center.Clone();
                switch (type)
                {
                    case PatternPrintSettingsPanelPresentationModel.AllDirections:
                        v.Cyan += across * step;
                        v.Magenta += up * step;
                        break;
                    case PatternPrintSettingsPanelPresentationModel.BrightnessContrast:
                        v.Brightness += across * step;
                        v.Contrast += up * step;
                        break;
                    case PatternPrintSettingsPanelPresentationModel.ToneXY:
                        v.ToneX = ColorSettings.Clamp(v.ToneX + across * step * 2, -ColorSettings.ToneXRange, ColorSettings.ToneXRange);
                        v.ToneY = ColorSettings.Clamp(v.ToneY + up * step, -ColorSettings.ToneYRange, ColorSettings.ToneYRange);
                        v.MonochromeTone = ColorSettings.ToneOf(v.ToneX, v.ToneY);
                        break;
                    case "IDS_PATTERNPRINT_COLOR_DIRECTIONC": v.Cyan += along * step; break;
                    case "IDS_PATTERNPRINT_COLOR_DIRECTIONM": v.Magenta += along * step; break;
                    case "IDS_PATTERNPRINT_COLOR_DIRECTIONY": v.Yellow += along * step; break;
                    case "IDS_PATTERNPRINT_COLOR_DIRECTIONR": v.Cyan -= along * step; break;
                    case "IDS_PATTERNPRINT_COLOR_DIRECTIONG": v.Magenta -= along * step; break;
                    case "IDS_PATTERNPRINT_COLOR_DIRECTIONB": v.Yellow -= along * step; break;
                }
                v.Cyan = ColorSettings.Clamp(v.Cyan, ColorSettings.MinValue, ColorSettings.MaxValue);
                v.Magenta = ColorSettings.Clamp(v.Magenta, ColorSettings.MinValue, ColorSettings.MaxValue);
                v.Yellow = ColorSettings.Clamp(v.Yellow, ColorSettings.MinValue, ColorSettings.MaxValue);
                v.Brightness = ColorSettings.Clamp(v.Brightness, ColorSettings.MinValue, ColorSettings.MaxValue);
                v.Contrast = ColorSettings.Clamp(v.Contrast, ColorSettings.MinValue, ColorSettings.MaxValue);
                variations.Add(v);
            }
            return variations;
        }

        /// <summary>The values that a pattern shows under it.</summary>
        private static string LabelOf(ColorSettings v, string type)
        {
            var values = type == PatternPrintSettingsPanelPresentationModel.BrightnessContrast
                ? new[] { Tuple.Create("IDS_PRINT_STRING_PATTERNPRINT_BRIGHTNESS", v.Brightness), Tuple.Create("IDS_PRINT_STRING_PATTERNPRINT_CONTRAST", v.Contrast) }
                : type == PatternPrintSettingsPanelPresentationModel.ToneXY
                ? new[] { Tuple.Create("IDS_MAIN_CORRECTION_TONE_X", v.ToneX), Tuple.Create("IDS_MAIN_CORRECTION_TONE_Y", v.ToneY) }
                : new[] { Tuple.Create("IDS_PRINT_STRING_PATTERNPRINT_CYAN", v.Cyan), Tuple.Create("IDS_PRINT_STRING_PATTERNPRINT_MAGENTA", v.Magenta), Tuple.Create("IDS_PRINT_STRING_PATTERNPRINT_YELLOW", v.Yellow) };
            return string.Join("  ", values.Select(value => Services.GetString(value.Item1) + " " + value.Item2));
        }

        /// <summary>Makes the draws of the patterns: each cell of the grid over the printable area holds the image fitted above its label.</summary>
        private void MakePattern()
        {
            var panel = PatternPrintSettingsPanel;
            int size = panel.GridSize;
            string type = panel.ColorBalanceType;
            Variations = MakeVariations(settings_, size, panel.Step, type);
            var window = MainWindowPresentationModel.Of(this);
            var document = window == null ? new LayoutDocument() : window.Document;
            var area = document.PrintableArea_100mm;
            double cellWidth = area.Width / 100.0 / size;
            double cellHeight = area.Height / 100.0 / size;
            double labelHeight = Math.Min(6, cellHeight / 5);
            var images = new List<PatternImageDrawPresentationModel>();
            var texts = new List<PatternTextDrawPresentationModel>();
            for (int index = 0; index < Variations.Count; index++)
            {
                double left = area.X / 100.0 + index % size * cellWidth;
                double top = area.Y / 100.0 + index / size * cellHeight;
                if (source_ != null)
                {
                    var box = new RectangleF((float)left + 1, (float)top + 1, (float)cellWidth - 2, (float)(cellHeight - labelHeight) - 2);
                    var fitted = PageRenderer.FitInside(source_.Size, box);
                    var draw = Construct(new PatternImageDrawPresentationModel());
                    SetRect(draw.DstRect, fitted.X, fitted.Y, fitted.Width, fitted.Height);
                    draw.SrcRect.Width = source_.Width;
                    draw.SrcRect.Height = source_.Height;
                    // Last: its view model makes the image it shows from it, cut to SrcRect.
                    using (var bitmap = Variations[index].Applied(source_))
                    using (var stream = new MemoryStream())
                    {
                        bitmap.Save(stream, ImageFormat.Png);
                        draw.ImageData = stream.ToArray();
                    }
                    images.Add(draw);
                }
                var text = Construct(new PatternTextDrawPresentationModel());
                text.TextData = LabelOf(Variations[index], type);
                SetRect(text.DstRect, left, top + cellHeight - labelHeight, cellWidth, labelHeight);
                text.FontSize = labelHeight * 0.6;
                text.Color.Alpha = 255;
                texts.Add(text);
            }
            var oldImages = patternImageDraws_mm_;
            var oldTexts = patternTextDraws_mm_;
            PatternImageDraws_mm = images;
            PatternTextDraws_mm = texts;
            oldImages.ForEach(draw => draw.Destruct());
            oldTexts.ForEach(draw => draw.Destruct());
            SetRect(DrawArea_gunit, 0, 0, document.PaperSize_100mm.Width / 100.0 * ViewScale, document.PaperSize_100mm.Height / 100.0 * ViewScale);
        }

        private static void SetRect(RectDoublePresentationModel rect, double left, double top, double width, double height)
        {
            rect.Left = left;
            rect.Top = top;
            rect.Width = width;
            rect.Height = height;
        }

        /// <summary>Gives the target images the settings edited here (the variation chosen), one undo step.</summary>
        private void TakeChosenVariation()
        {
            var window = MainWindowPresentationModel.Of(this);
            var chosen = settings_.Clone();
            if (window != null)
            {
                window.ChangeColor(s => s.TakeCorrection(chosen));
            }
        }
    }
}
