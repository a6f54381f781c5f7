using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace galnenia.view_model
{
    /// <summary>
    /// Draws a page of the document with System.Drawing, for print and for the previews: the white
    /// paper, each slot's image (trimmed, turned, its colour settings applied) fitted into the
    /// slot, then what the page carries besides (marks, text). The areas add their part through
    /// the partial methods, each in a file of its own.
    /// </summary>
    public static partial class PageRenderer
    {
        /// <summary>Pixels of one 1/100 mm at a resolution.</summary>
        public static double PixelsPer100mm(double dpi)
        {
            return dpi / 2540.0;
        }

        /// <summary>The page as a bitmap of the paper's size at <paramref name="dpi"/>.</summary>
        public static Bitmap RenderPage(LayoutDocument document, DocumentPage page, double dpi)
        {
            double scale = PixelsPer100mm(dpi);
            var paper = document.PaperSize_100mm;
            var bitmap = new Bitmap(Math.Max(1, (int)Math.Round(paper.Width * scale)), Math.Max(1, (int)Math.Round(paper.Height * scale)));
            bitmap.SetResolution((float)dpi, (float)dpi);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                foreach (var slot in page.Slots)
                {
                    var image = document.ImageOf(slot);
                    if (image == null)
                    {
                        continue;
                    }
                    using (var full = image.LoadFull())
                    using (var slotBitmap = RenderSlot(document, slot, full, scale, true))
                    {
                        graphics.DrawImage(slotBitmap, (float)(slot.Rect_100mm.X * scale), (float)(slot.Rect_100mm.Y * scale), slotBitmap.Width, slotBitmap.Height);
                    }
                }
                DrawPageExtras(graphics, document, page, scale);
            }
            return bitmap;
        }

        /// <summary>
        /// The slot as it prints, a bitmap of its size at <paramref name="scale"/> pixels per
        /// 1/100 mm (transparent where the image does not reach), drawn from <paramref name="source"/>
        /// (the image, or its thumbnail for a preview). The caller disposes it.
        /// </summary>
        public static Bitmap RenderSlot(LayoutDocument document, DocumentSlot slot, Bitmap source, double scale, bool applyColor)
        {
            var bitmap = new Bitmap(Math.Max(1, (int)Math.Round(slot.Rect_100mm.Width * scale)), Math.Max(1, (int)Math.Round(slot.Rect_100mm.Height * scale)));
            using (var graphics = Graphics.FromImage(bitmap))
            using (var slotImage = SlotImage(document, slot, source, applyColor))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                var rect = new RectangleF(0, 0, bitmap.Width, bitmap.Height);
                bool drawn = false;
                DrawSlot(graphics, document, slot, slotImage, rect, ref drawn);
                if (!drawn)
                {
                    graphics.DrawImage(slotImage, FitInside(slotImage.Size, rect));
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The part of <paramref name="source"/> that the slot shows: cut to its trim, turned by its
        /// rotation, with the image's colour settings applied (unless <paramref name="applyColor"/> is
        /// false: a preview that does not show them). The caller disposes it.
        /// </summary>
        public static Bitmap SlotImage(LayoutDocument document, DocumentSlot slot, Bitmap source, bool applyColor)
        {
            var trim = Rectangle.Round(new RectangleF(slot.Trim.X * source.Width, slot.Trim.Y * source.Height,
                slot.Trim.Width * source.Width, slot.Trim.Height * source.Height));
            trim.Intersect(new Rectangle(Point.Empty, source.Size));
            if (trim.Width <= 0 || trim.Height <= 0)
            {
                trim = new Rectangle(Point.Empty, source.Size);
            }
            var bitmap = source.Clone(trim, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            switch (((slot.Rotation % 4) + 4) % 4)
            {
                case 1: bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                case 2: bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case 3: bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
            }
            if (applyColor)
            {
                ApplyColor(document, document.ImageOf(slot), ref bitmap);
            }
            return bitmap;
        }

        /// <summary>The largest rectangle of the content's proportions centred in the box.</summary>
        public static RectangleF FitInside(SizeF content, RectangleF box)
        {
            if (content.Width <= 0 || content.Height <= 0)
            {
                return box;
            }
            float scale = Math.Min(box.Width / content.Width, box.Height / content.Height);
            float width = content.Width * scale;
            float height = content.Height * scale;
            return new RectangleF(box.X + (box.Width - width) / 2, box.Y + (box.Height - height) / 2, width, height);
        }

        /// <summary>Applies the image's colour settings to its bitmap (the colour settings' file).</summary>
        static partial void ApplyColor(LayoutDocument document, DocumentImage image, ref Bitmap bitmap);

        /// <summary>Draws a slot's image into the slot's rectangle when it is not a plain fitted image (a wrapped frame); sets <paramref name="drawn"/>.</summary>
        static partial void DrawSlot(Graphics graphics, LayoutDocument document, DocumentSlot slot, Bitmap image, RectangleF rect, ref bool drawn);

        /// <summary>Draws what the page carries besides its slots (registration marks, text); <paramref name="scale"/> is pixels per 1/100 mm.</summary>
        static partial void DrawPageExtras(Graphics graphics, LayoutDocument document, DocumentPage page, double scale);
    }
}
