using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// What the preview and the trim window share: filling the small value models of a draw, the
    /// eight handles of a frame being edited and the cursors over them, and what is shown about a
    /// slot's image.
    /// </summary>
    internal static class PreviewDrawing
    {
        /// <summary>The cursor types of MouseCursorType, as the view's cursor behaviour numbers them.</summary>
        public const int CursorDefault = 0;
        public const int CursorArrow = 1;
        public const int CursorMove = 2;
        public const int CursorSizeNESW = 3;
        public const int CursorSizeNS = 4;
        public const int CursorSizeNWSE = 5;
        public const int CursorSizeWE = 6;

        /// <summary>The side of a handle, in view units.</summary>
        public const double HandleSize_gunit = 8;

        /// <summary>The handles, clockwise from the top left corner.</summary>
        private static readonly int[] HandleCursors =
        {
            CursorSizeNWSE, CursorSizeNS, CursorSizeNESW, CursorSizeWE,
            CursorSizeNWSE, CursorSizeNS, CursorSizeNESW, CursorSizeWE,
        };

        public static void SetRect(RectDoublePresentationModel model, RectangleF rect)
        {
            model.Left = rect.Left;
            model.Top = rect.Top;
            model.Width = rect.Width;
            model.Height = rect.Height;
        }

        public static void SetColor(RgbaColorPresentationModel model, Color color)
        {
            model.Red = color.R;
            model.Green = color.G;
            model.Blue = color.B;
            model.Alpha = color.A;
        }

        /// <summary>Reads a preference of the other settings whose default is true (a missing key).</summary>
        public static bool IsOn(string key)
        {
            return PreferencesUtils.GetStringValue(key) == null || PreferencesUtils.GetBoolValue(key);
        }

        /// <summary>The centres of the eight handles of a frame, clockwise from the top left corner.</summary>
        public static PointF[] HandleCentres(RectangleF frame)
        {
            float midX = frame.Left + frame.Width / 2;
            float midY = frame.Top + frame.Height / 2;
            return new[]
            {
                new PointF(frame.Left, frame.Top), new PointF(midX, frame.Top),
                new PointF(frame.Right, frame.Top), new PointF(frame.Right, midY),
                new PointF(frame.Right, frame.Bottom), new PointF(midX, frame.Bottom),
                new PointF(frame.Left, frame.Bottom), new PointF(frame.Left, midY),
            };
        }

        /// <summary>The square of a handle about its centre.</summary>
        public static RectangleF HandleRect(PointF centre)
        {
            float half = (float)(HandleSize_gunit / 2);
            return new RectangleF(centre.X - half, centre.Y - half, 2 * half, 2 * half);
        }

        /// <summary>A rectangle draw in view units, made by <paramref name="construct"/> (its owner's Construct), then filled.</summary>
        public static RectDrawDoublePresentationModel RectDraw(Func<RectDrawDoublePresentationModel, RectDrawDoublePresentationModel> construct,
            RectangleF rect_gunit, Color fill, Color stroke, uint thickness, int zIndex)
        {
            var draw = construct(new RectDrawDoublePresentationModel());
            SetRect(draw.DstRect_gunit, rect_gunit);
            SetColor(draw.Fill, fill);
            SetColor(draw.Stroke, stroke);
            draw.StrokeThickness = thickness;
            draw.ZIndex = zIndex;
            return draw;
        }

        /// <summary>The handle of a frame under a point (view units), -1 for none.</summary>
        public static int HandleAt(RectangleF frame, PointF point)
        {
            var centres = HandleCentres(frame);
            for (int i = 0; i < centres.Length; i++)
            {
                if (Math.Abs(point.X - centres[i].X) <= HandleSize_gunit / 2 + 1 && Math.Abs(point.Y - centres[i].Y) <= HandleSize_gunit / 2 + 1)
                {
                    return i;
                }
            }
            return -1;
        }

        public static int CursorOfHandle(int handle)
        {
            return HandleCursors[handle];
        }

        /// <summary>
        /// A frame with the edges of a handle moved by (dx, dy), no smaller than
        /// <paramref name="minSize"/>: a corner moves two edges, a side one.
        /// </summary>
        public static RectangleF Resize(RectangleF frame, int handle, float dx, float dy, float minSize)
        {
            float left = frame.Left, top = frame.Top, right = frame.Right, bottom = frame.Bottom;
            if (handle == 0 || handle == 6 || handle == 7)
            {
                left = Math.Min(left + dx, right - minSize);
            }
            if (handle == 2 || handle == 3 || handle == 4)
            {
                right = Math.Max(right + dx, left + minSize);
            }
            if (handle == 0 || handle == 1 || handle == 2)
            {
                top = Math.Min(top + dy, bottom - minSize);
            }
            if (handle == 4 || handle == 5 || handle == 6)
            {
                bottom = Math.Max(bottom + dy, top + minSize);
            }
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        /// <summary>
        /// What the information shows about a slot's image, as (header, value): its file name, its
        /// size in pixels and the resolution at which it prints in the slot. None for an empty slot.
        /// </summary>
        public static List<KeyValuePair<string, string>> SlotInformation(LayoutDocument document, DocumentSlot slot)
        {
            var items = new List<KeyValuePair<string, string>>();
            var image = document == null ? null : document.ImageOf(slot);
            if (image == null)
            {
                return items;
            }
            // The trimmed part of the image as it lies in the slot, fitted inside it.
            var shown = new SizeF(slot.Trim.Width * image.PixelWidth, slot.Trim.Height * image.PixelHeight);
            if (slot.Rotation % 2 != 0)
            {
                shown = new SizeF(shown.Height, shown.Width);
            }
            var printed = PageRenderer.FitInside(shown, slot.Rect_100mm);
            double dpi = printed.Width > 0 ? shown.Width / (printed.Width / 2540.0) : 0;
            items.Add(new KeyValuePair<string, string>(Services.GetString("IDS_MAIN_INFOPALLET_HEADER_FILENAME"), image.FileName));
            items.Add(new KeyValuePair<string, string>(Services.GetString("IDS_MAIN_INFOPALLET_HEADER_IMAGESIZE"),
                string.Format(CultureInfo.InvariantCulture, "{0} x {1} px", image.PixelWidth, image.PixelHeight)));
            items.Add(new KeyValuePair<string, string>(Services.GetString("IDS_MAIN_INFOPALLET_HEADER_RESOLUTION"),
                string.Format(CultureInfo.InvariantCulture, "{0:0} dpi", dpi)));
            return items;
        }

        /// <summary>The information items of a draw, each made by <paramref name="construct"/> (the draw's own Construct).</summary>
        public static List<ItemContentPresentationModel> InformationItems(LayoutDocument document, DocumentSlot slot,
            Func<ItemContentPresentationModel, ItemContentPresentationModel> construct)
        {
            var items = new List<ItemContentPresentationModel>();
            foreach (var pair in SlotInformation(document, slot))
            {
                var item = construct(new ItemContentPresentationModel());
                item.Item = pair.Key;
                item.Content = pair.Value;
                items.Add(item);
            }
            return items;
        }

        /// <summary>Ends the models of a list that has been replaced.</summary>
        public static void DestructAll<T>(IEnumerable<T> models) where T : ObjectPresentationModel
        {
            if (models == null)
            {
                return;
            }
            foreach (var model in models)
            {
                model.Destruct();
            }
        }
    }
}
