/*
 * Supplies the body of the preview's page-extras hook. For each line and each text that the
 * document's extras yield for the given page, it constructs a draw model, copies the geometry
 * across field by field, colours it with the extras' ink and appends it to the list passed in.
 * Every extra gets the same z-index, so they share one layer. SetColor copies a
 * System.Drawing.Color's four channels into a colour model.
 */
using System.Collections.Generic;
using System.Drawing;

namespace galnenia.view_model
{
    /// <summary>The layout settings' part of the preview: the registration marks and the texts, as they print.</summary>
    public partial class PreviewAreaPresentationModel
    {
        /// <summary>Drawn over the page's images.</summary>
        private const int PageExtrasZIndex = 10000;

        partial void AddPageExtras(LayoutDocument document, DocumentPage page, List<PreviewLineDrawPresentationModel> lines, List<PreviewTextDrawPresentationModel> texts)
        {
            var extras = document.Extras;
            // Coordinates are copied as given, with no scaling here; the list they join holds
            // draws in paper units.
            foreach (var line in extras.Lines(page))
            {
                var draw = Construct(new PreviewLineDrawPresentationModel());
                draw.StartPoint.X = line.Start.X;
                draw.StartPoint.Y = line.Start.Y;
                draw.EndPoint.X = line.End.X;
                draw.EndPoint.Y = line.End.Y;
                SetColor(draw.Stroke, extras.Ink);
                // Thickness and, below, font size come from PageExtras constants, so every extra
                // line and text has the same weight and size.
                draw.StrokeThickness = PageExtras.LineWidth_100mm;
                draw.ZIndex = PageExtrasZIndex;
                lines.Add(draw);
            }
            foreach (var text in extras.Texts(document, page))
            {
                var draw = Construct(new PreviewTextDrawPresentationModel());
                draw.DstRect.Left = text.Rect.X;
                draw.DstRect.Top = text.Rect.Y;
                draw.DstRect.Width = text.Rect.Width;
                draw.DstRect.Height = text.Rect.Height;
                draw.TextData = text.Value;
                // Every text uses this one font name, whatever the document holds.
                draw.FontName = "Arial";
                draw.FontSize = PageExtras.FontSize_100mm;
                draw.Alignment = text.Alignment;
                draw.Rotate = text.Rotation;
                draw.MaxLineCount = 1;
                SetColor(draw.Color, extras.Ink);
                draw.ZIndex = PageExtrasZIndex;
                texts.Add(draw);
            }
        }

        /// <summary>
        /// Alpha is copied along with red, green and blue, so a translucent ink stays translucent.
        /// </summary>
        private static void SetColor(RgbaColorPresentationModel model, Color color)
        {
            model.Red = color.R;
            model.Green = color.G;
            model.Blue = color.B;
            model.Alpha = color.A;
        }
    }
}
