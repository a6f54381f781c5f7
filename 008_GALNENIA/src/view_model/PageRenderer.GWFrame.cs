using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace galnenia.view_model
{
    /// <summary>A slot that prints as a gallery-wrap canvas: the image over the face, the sides filled as the frame says.</summary>
    public static partial class PageRenderer
    {
        static partial void DrawSlot(Graphics graphics, LayoutDocument document, DocumentSlot slot, Bitmap image, RectangleF rect, ref bool drawn)
        {
            var frame = slot.GWFrame;
            if (frame == null)
            {
                return;
            }
            var print = frame.PrintIn(rect);
            using (var wrap = DrawWrap(frame, slot, image, Size.Round(print.Size)))
            {
                graphics.DrawImage(wrap, print);
            }
            drawn = true;
        }

        /// <summary>The print of a slot's canvas as a bitmap of <paramref name="size"/>.</summary>
        private static Bitmap DrawWrap(GWFrame frame, DocumentSlot slot, Bitmap image, Size size)
        {
            var wrap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            var all = new RectangleF(0, 0, wrap.Width, wrap.Height);
            var face = Rectangle.Round(frame.FaceIn(all));
            var cover = frame.CoverIn(all);
            using (var graphics = Graphics.FromImage(wrap))
            {
                graphics.Clear(frame.SideEffect == GWSideEffect.Black ? Color.Black : Color.White);
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, cover, frame.SourceRect(image.Size, cover.Size, slot.GWPanel, slot.GWImageOffset), GraphicsUnit.Pixel);
                if (frame.SideEffect == GWSideEffect.Mirror || frame.SideEffect == GWSideEffect.BlurMirror)
                {
                    Mirror(graphics, wrap, face);
                }
                if (frame.SideEffect == GWSideEffect.BlurMirror || frame.SideEffect == GWSideEffect.BlurImage)
                {
                    BlurSides(graphics, wrap, face);
                }
                if (frame.HasFoldLine)
                {
                    graphics.DrawRectangle(Pens.Gray, face);
                    if (frame.FoldingAmount_100mm > 0)
                    {
                        graphics.DrawRectangle(Pens.Gray, Rectangle.Round(frame.FaceIn(all, frame.FoldingAmount_100mm)));
                    }
                }
            }
            return wrap;
        }

        /// <summary>Fills the eight cells around the face with the face's edge, mirrored.</summary>
        private static void Mirror(Graphics graphics, Bitmap wrap, Rectangle face)
        {
            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            using (var faceImage = wrap.Clone(face, PixelFormat.Format32bppArgb))
            {
                for (int dy = -1; dy <= 1; dy++)
                {
                    for (int dx = -1; dx <= 1; dx++)
                    {
                        var x = MirrorSpan(dx, face.X, face.Width, wrap.Width);
                        var y = MirrorSpan(dy, face.Y, face.Height, wrap.Height);
                        if ((dx == 0 && dy == 0) || x[1] <= 0 || y[1] <= 0 || x[3] <= 0 || y[3] <= 0)
                        {
                            continue;
                        }
                        using (var strip = faceImage.Clone(new Rectangle(x[2], y[2], x[3], y[3]), PixelFormat.Format32bppArgb))
                        {
                            strip.RotateFlip(dx == 0 ? RotateFlipType.RotateNoneFlipY : dy == 0 ? RotateFlipType.RotateNoneFlipX : RotateFlipType.RotateNoneFlipXY);
                            graphics.DrawImage(strip, new Rectangle(x[0], y[0], x[1], y[1]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One axis of a cell around the face (<paramref name="d"/>: -1 before it, 0 along it, 1 after
        /// it): where the cell lies and how long it is, then where the strip of the face mirrored
        /// into it starts within the face and how long it is.
        /// </summary>
        private static int[] MirrorSpan(int d, int faceStart, int faceLength, int total)
        {
            int start = d < 0 ? 0 : d > 0 ? faceStart + faceLength : faceStart;
            int length = d < 0 ? faceStart : d > 0 ? total - faceStart - faceLength : faceLength;
            int source = Math.Min(length, faceLength);
            return new[] { start, length, d > 0 ? faceLength - source : 0, source };
        }

        /// <summary>Blurs what lies around the face: drawn there again from a copy scaled well down.</summary>
        private static void BlurSides(Graphics graphics, Bitmap wrap, Rectangle face)
        {
            int factor = Math.Max(1, face.X / 8);
            using (var small = new Bitmap(Math.Max(1, wrap.Width / factor), Math.Max(1, wrap.Height / factor)))
            {
                using (var smallGraphics = Graphics.FromImage(small))
                {
                    smallGraphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    smallGraphics.DrawImage(wrap, 0, 0, small.Width, small.Height);
                }
                graphics.SetClip(new Rectangle(0, 0, wrap.Width, wrap.Height));
                graphics.ExcludeClip(face);
                graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                graphics.DrawImage(small, 0, 0, wrap.Width, wrap.Height);
                graphics.ResetClip();
            }
        }
    }
}
