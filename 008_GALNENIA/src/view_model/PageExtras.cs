using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// What the layout settings print on a page besides its slots — registration marks, header,
    /// footer, photo information, the print settings, a black blank area — and where each goes,
    /// in 1/100 mm on the paper. The print (<see cref="PageRenderer"/>) and the preview draw the
    /// same lines and texts from here.
    /// </summary>
    public sealed class PageExtras
    {
        /// <summary>The corner marks' types, in the registration marks window's order.</summary>
        public const int JapaneseStyle = 0;
        public const int WesternStyle1 = 1;
        public const int WesternStyle2 = 2;

        /// <summary>The header and footer positions, in the text settings' order.</summary>
        public const int ShortEdge = 0;
        public const int LongEdge = 1;

        public const int LineWidth_100mm = 10;
        public const int MarkLength_100mm = 500;
        public const int BleedWidth_100mm = 300;
        public const int FontSize_100mm = 250;
        public const int TextHeight_100mm = 400;

        public PageExtras()
        {
            IsUsingCornerMarks = true;
            CornerMarksType = WesternStyle1;
            MarksOffset_100mm = 300;
        }

        public bool IsBlackBlankArea { get; set; }

        /// <summary>The colour of the marks and texts: white on a black blank area.</summary>
        public Color Ink
        {
            get { return IsBlackBlankArea ? Color.White : Color.Black; }
        }

        public bool IsUsingRegistrationMarks { get; set; }
        public bool IsUsingCornerMarks { get; set; }
        public int CornerMarksType { get; set; }
        public bool IsUsingInnerCornerMarks { get; set; }
        public bool IsUsingCenterMarks { get; set; }

        /// <summary>The space between the slots' edge and the marks.</summary>
        public int MarksOffset_100mm { get; set; }

        /// <summary>What the layouts leave free inside the printable area on each side for the marks.</summary>
        public int MarksRoom_100mm
        {
            get { return IsUsingRegistrationMarks ? MarksOffset_100mm + 2 * MarkLength_100mm : 0; }
        }

        public bool IsPrintHeader { get; set; }
        public string HeaderText { get; set; }
        public bool IsPrintFooter { get; set; }
        public string FooterText { get; set; }
        public int HeaderFooterPosition { get; set; }
        public bool IsPrintPhotoInfo { get; set; }
        public bool IsAlignPhotoInfoWithHFPosition { get; set; }
        public bool IsPrintPrintSettings { get; set; }

        /// <summary>The text of the print settings in force (set by the layout area).</summary>
        public Func<string> PrintSettingsText { get; set; }

        /// <summary>A line of a mark.</summary>
        public sealed class Line
        {
            public PointF Start;
            public PointF End;
        }

        /// <summary>A line of text in its box; Rotation in quarter turns to the right, Alignment 0 left, 1 right, 2 centre.</summary>
        public sealed class Text
        {
            public RectangleF Rect;
            public string Value;
            public int Rotation;
            public int Alignment;
        }

        /// <summary>The lines of the registration marks around the page's slots.</summary>
        public List<Line> Lines(DocumentPage page)
        {
            var lines = new List<Line>();
            if (!IsUsingRegistrationMarks || page.Slots.Count == 0)
            {
                return lines;
            }
            var rects = page.Slots.Select(s => s.Rect_100mm).ToList();
            var bounds = rects.Aggregate(Rectangle.Union);
            if (IsUsingCornerMarks)
            {
                int length = CornerMarksType == WesternStyle2 ? 2 * MarkLength_100mm : MarkLength_100mm;
                AddCorners(lines, bounds, length, 0);
                if (CornerMarksType == JapaneseStyle)
                {
                    // A second pair farther out: the line of the bleed.
                    AddCorners(lines, bounds, length, BleedWidth_100mm);
                }
            }
            if (IsUsingInnerCornerMarks && rects.Count > 1)
            {
                foreach (var rect in rects)
                {
                    AddCorners(lines, rect, MarkLength_100mm / 2, 0);
                }
            }
            if (IsUsingCenterMarks)
            {
                float o = MarksOffset_100mm, l = MarkLength_100mm, h = l / 2;
                float cx = bounds.X + bounds.Width / 2f, cy = bounds.Y + bounds.Height / 2f;
                AddLine(lines, cx, bounds.Top - o, cx, bounds.Top - o - l);
                AddLine(lines, cx - h, bounds.Top - o - h, cx + h, bounds.Top - o - h);
                AddLine(lines, cx, bounds.Bottom + o, cx, bounds.Bottom + o + l);
                AddLine(lines, cx - h, bounds.Bottom + o + h, cx + h, bounds.Bottom + o + h);
                AddLine(lines, bounds.Left - o, cy, bounds.Left - o - l, cy);
                AddLine(lines, bounds.Left - o - h, cy - h, bounds.Left - o - h, cy + h);
                AddLine(lines, bounds.Right + o, cy, bounds.Right + o + l, cy);
                AddLine(lines, bounds.Right + o + h, cy - h, bounds.Right + o + h, cy + h);
            }
            return lines;
        }

        /// <summary>
        /// At each corner of the rectangle a horizontal and a vertical line pointing away from it,
        /// starting at the offset; <paramref name="shift"/> moves the pair out from the edges.
        /// </summary>
        private void AddCorners(List<Line> lines, Rectangle rect, int length, int shift)
        {
            foreach (var sx in new[] { -1, 1 })
            {
                foreach (var sy in new[] { -1, 1 })
                {
                    float x = sx < 0 ? rect.Left : rect.Right;
                    float y = sy < 0 ? rect.Top : rect.Bottom;
                    float hy = y + sy * shift, vx = x + sx * shift;
                    AddLine(lines, x + sx * MarksOffset_100mm, hy, x + sx * (MarksOffset_100mm + length), hy);
                    AddLine(lines, vx, y + sy * MarksOffset_100mm, vx, y + sy * (MarksOffset_100mm + length));
                }
            }
        }

        private static void AddLine(List<Line> lines, float x1, float y1, float x2, float y2)
        {
            lines.Add(new Line { Start = new PointF(x1, y1), End = new PointF(x2, y2) });
        }

        /// <summary>The header, footer, print settings and each image's file name, as the text settings say.</summary>
        public List<Text> Texts(LayoutDocument document, DocumentPage page)
        {
            var texts = new List<Text>();
            var area = document.PrintableArea_100mm;
            // The header and footer run along the short edges or the long ones; on the sides they
            // are turned to read upwards (header) and downwards (footer).
            bool onSides = (HeaderFooterPosition == LongEdge) == (area.Height > area.Width);
            var header = onSides ? new Text { Rect = new RectangleF(area.X, area.Y, TextHeight_100mm, area.Height), Rotation = 3 }
                : new Text { Rect = new RectangleF(area.X, area.Y, area.Width, TextHeight_100mm) };
            var footer = onSides ? new Text { Rect = new RectangleF(area.Right - TextHeight_100mm, area.Y, TextHeight_100mm, area.Height), Rotation = 1 }
                : new Text { Rect = new RectangleF(area.X, area.Bottom - TextHeight_100mm, area.Width, TextHeight_100mm) };
            if (IsPrintHeader && !string.IsNullOrEmpty(HeaderText))
            {
                texts.Add(new Text { Rect = header.Rect, Rotation = header.Rotation, Alignment = 2, Value = HeaderText });
            }
            if (IsPrintFooter && !string.IsNullOrEmpty(FooterText))
            {
                texts.Add(new Text { Rect = footer.Rect, Rotation = footer.Rotation, Alignment = 2, Value = FooterText });
            }
            if (IsPrintPrintSettings && PrintSettingsText != null)
            {
                texts.Add(new Text { Rect = footer.Rect, Rotation = footer.Rotation, Alignment = 0, Value = PrintSettingsText() });
            }
            if (IsPrintPhotoInfo)
            {
                foreach (var slot in page.Slots)
                {
                    var image = document.ImageOf(slot);
                    if (image == null)
                    {
                        continue;
                    }
                    var rect = slot.Rect_100mm;
                    var text = new Text { Alignment = 2, Value = image.FileName };
                    if (IsAlignPhotoInfoWithHFPosition && onSides)
                    {
                        text.Rotation = 1;
                        text.Rect = new RectangleF(Math.Min(rect.Right, area.Right - TextHeight_100mm), rect.Y, TextHeight_100mm, rect.Height);
                    }
                    else
                    {
                        text.Rect = new RectangleF(rect.X, Math.Min(rect.Bottom, area.Bottom - TextHeight_100mm), rect.Width, TextHeight_100mm);
                    }
                    texts.Add(text);
                }
            }
            return texts;
        }

        /// <summary>
        /// The blank area blacked out: the printable area but the images (each fitted in its slot
        /// as it prints); null when the setting is off.
        /// </summary>
        public Region BlankArea(LayoutDocument document, DocumentPage page)
        {
            if (!IsBlackBlankArea)
            {
                return null;
            }
            var region = new Region(document.PrintableArea_100mm);
            foreach (var slot in page.Slots)
            {
                var image = document.ImageOf(slot);
                if (image == null)
                {
                    continue;
                }
                var size = new SizeF(image.PixelWidth * slot.Trim.Width, image.PixelHeight * slot.Trim.Height);
                if (slot.Rotation % 2 != 0)
                {
                    size = new SizeF(size.Height, size.Width);
                }
                region.Exclude(PageRenderer.FitInside(size, slot.Rect_100mm));
            }
            return region;
        }
    }
}
