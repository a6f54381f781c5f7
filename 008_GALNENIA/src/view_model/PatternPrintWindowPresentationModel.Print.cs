using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// Prints the pattern sheet as the window shows it (each pattern's image with its values under
    /// it, on the document's paper) at the print quality's resolution, through the main window's
    /// print path and its progress window.
    /// </summary>
    public partial class PatternPrintWindowPresentationModel
    {
        private void PrintPattern()
        {
            var window = MainWindowPresentationModel.Of(this);
            if (window.CurrentPrinter == null)
            {
                return;
            }
            // Taken on the UI thread; the sheet is drawn on the print's worker thread.
            var paper = window.Document.PaperSize_100mm;
            int dpi = window.BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.Resolution_dpi;
            var images = PatternImageDraws_mm.Select(d => Tuple.Create(RectOf(d.DstRect), d.ImageData)).ToList();
            var texts = PatternTextDraws_mm.Select(t => Tuple.Create(RectOf(t.DstRect), t.TextData, t.FontSize)).ToList();
            var image = window.ColorImage;
            var progress = Construct(new PrintProgressWindowPresentationModel());
            window.PrintPages(progress, new List<Func<Bitmap>> { () => RenderSheet(paper, dpi, images, texts) },
                Services.GetString("IDS_PATTERNPRINT_PATTERNPRINT"), image == null ? null : image.FileName, ClosePrintProgressWindow);
            PrintProgressWindow = progress;
        }

        private static RectangleF RectOf(RectDoublePresentationModel rect)
        {
            return new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
        }

        /// <summary>The sheet on white paper; the draws' rectangles and font sizes are in mm.</summary>
        private static Bitmap RenderSheet(Size paper_100mm, int dpi, List<Tuple<RectangleF, byte[]>> images, List<Tuple<RectangleF, string, double>> texts)
        {
            float scale = (float)(dpi / 25.4);
            var sheet = new Bitmap(Math.Max(1, (int)Math.Round(paper_100mm.Width / 100.0 * scale)), Math.Max(1, (int)Math.Round(paper_100mm.Height / 100.0 * scale)));
            sheet.SetResolution(dpi, dpi);
            using (var graphics = Graphics.FromImage(sheet))
            {
                graphics.Clear(Color.White);
                foreach (var draw in images)
                {
                    using (var stream = new MemoryStream(draw.Item2))
                    using (var bitmap = new Bitmap(stream))
                    {
                        graphics.DrawImage(bitmap, draw.Item1.X * scale, draw.Item1.Y * scale, draw.Item1.Width * scale, draw.Item1.Height * scale);
                    }
                }
                foreach (var text in texts)
                {
                    using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(1f, (float)text.Item3 * scale), GraphicsUnit.Pixel))
                    {
                        graphics.DrawString(text.Item2, font, Brushes.Black,
                            new RectangleF(text.Item1.X * scale, text.Item1.Y * scale, text.Item1.Width * scale, text.Item1.Height * scale));
                    }
                }
            }
            return sheet;
        }
    }
}
