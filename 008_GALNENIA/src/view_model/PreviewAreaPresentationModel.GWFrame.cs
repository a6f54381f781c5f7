using System.Drawing;

namespace galnenia.view_model
{
    /// <summary>The preview's gallery-wrap switch: how a slot that prints as a canvas is drawn.</summary>
    public partial class PreviewAreaPresentationModel
    {
        /// <summary>
        /// With the whole frame chosen, a canvas slot's image draw shows the face and the wrapped
        /// sides alone (the folding goes behind the frame): its destination and source are cut to
        /// them. With the print area chosen it shows all that prints, the slot.
        /// </summary>
        private void CutToGWPreview(PreviewImageDrawPresentationModel draw, DocumentSlot slot, Size bitmap)
        {
            var frame = slot.GWFrame;
            if (frame == null || !IsGWWholePreview)
            {
                return;
            }
            var rect = slot.Rect_100mm;
            var shown = frame.FaceIn(frame.PrintIn(rect), frame.FoldingAmount_100mm);
            PreviewDrawing.SetRect(draw.DstRect, shown);
            float scaleX = (float)bitmap.Width / rect.Width;
            float scaleY = (float)bitmap.Height / rect.Height;
            var source = Rectangle.Round(new RectangleF((shown.X - rect.X) * scaleX, (shown.Y - rect.Y) * scaleY, shown.Width * scaleX, shown.Height * scaleY));
            draw.SrcRect.Left = source.Left;
            draw.SrcRect.Top = source.Top;
            draw.SrcRect.Width = source.Width;
            draw.SrcRect.Height = source.Height;
        }
    }
}
