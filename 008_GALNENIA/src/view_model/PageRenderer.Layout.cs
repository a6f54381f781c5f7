/*
 * Draws what a page carries over its slot images. RenderPage calls DrawPageExtras last, so the
 * black blank area, then the lines, then the texts are painted on top, in that order. The graphics
 * is scaled so every length from the page extras is in 1/100 mm, and its state is saved and
 * restored around all of it. DrawText turns each text inside a further saved state.
 */
using System.Drawing;

namespace galnenia.view_model
{
    /// <summary>The layout settings' part of a printed page: the black blank area, the registration marks and the texts.</summary>
    public static partial class PageRenderer
    {
        static partial void DrawPageExtras(Graphics graphics, LayoutDocument document, DocumentPage page, double scale)
        {
            var extras = document.Extras;
            var state = graphics.Save();
            graphics.ScaleTransform((float)scale, (float)scale);
            using (var blank = extras.BlankArea(document, page))
            {
                if (blank != null)
                {
                    graphics.FillRegion(Brushes.Black, blank);
                }
            }
            using (var pen = new Pen(extras.Ink, PageExtras.LineWidth_100mm))
            {
                foreach (var line in extras.Lines(page))
                {
                    graphics.DrawLine(pen, line.Start, line.End);
                }
            }
            var texts = extras.Texts(document, page);
            if (texts.Count > 0)
            {
                using (var font = new Font(FontFamily.GenericSansSerif, PageExtras.FontSize_100mm, GraphicsUnit.Pixel))
                using (var brush = new SolidBrush(extras.Ink))
                {
                    foreach (var text in texts)
                    {
                        DrawText(graphics, font, brush, text);
                    }
                }
            }
            graphics.Restore(state);
        }

        /// <summary>Draws a line of text in its box, turned about the box's centre.</summary>
        private static void DrawText(Graphics graphics, Font font, Brush brush, PageExtras.Text text)
        {
            var state = graphics.Save();
            var rect = text.Rect;
            graphics.TranslateTransform(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            graphics.RotateTransform(90 * text.Rotation);
            // For an odd number of quarter turns the sides swap: a 200 by 50 box turned once gets
            // a 50 by 200 layout rectangle, which after the turn covers the box.
            var size = text.Rotation % 2 == 0 ? rect.Size : new SizeF(rect.Height, rect.Width);
            using (var format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                // Alignment 2 centres, 1 aligns far and any other value aligns near. NoWrap with
                // ellipsis trimming keeps a long text on one line, cut with an ellipsis.
                format.Alignment = text.Alignment == 2 ? StringAlignment.Center : text.Alignment == 1 ? StringAlignment.Far : StringAlignment.Near;
                format.Trimming = StringTrimming.EllipsisCharacter;
                graphics.DrawString(text.Value, font, brush, new RectangleF(-size.Width / 2, -size.Height / 2, size.Width, size.Height), format);
            }
            graphics.Restore(state);
        }
    }
}
