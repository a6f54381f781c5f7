using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

using GALNENIA.Utility;
using GALNENIA.ViewModel;

namespace galnenia.view_model
{
    /// <summary>
    /// A layout of the slots of a page, each slot as fractions of the area it is laid over (the
    /// printable area less the room for the registration marks), so that it fits any paper: a
    /// fixed layout (a grid), the index layout or a layout that the user registered. It lays images out on pages of the document, one image a slot, over as many
    /// pages as they need.
    /// </summary>
    public sealed class PageLayout
    {
        /// <summary>The space between the slots of a bordered layout.</summary>
        public const int Spacing_100mm = 500;

        /// <summary>A fixed layout fits the paper while its slots are at least this long on each side.</summary>
        public const int MinimumFixedSlot_100mm = 3000;

        /// <summary>The room left under each slot of an index for the file name.</summary>
        public const int NameRoom_100mm = 500;

        private const string CountKey = "Layouts.Count";

        public PageLayout(WinLayoutType type, string name, IEnumerable<RectangleF> slots)
        {
            Type = type;
            Name = name;
            Slots = slots.ToList();
        }

        public WinLayoutType Type { get; private set; }
        public string Name { get; private set; }

        /// <summary>The slots as fractions of the area they are laid over.</summary>
        public List<RectangleF> Slots { get; private set; }

        /// <summary>
        /// Columns × rows of slots over the area, <paramref name="spacing_100mm"/> apart, each with
        /// <paramref name="roomBelow_100mm"/> left free under it.
        /// </summary>
        public static PageLayout Grid(WinLayoutType type, string name, int columns, int rows, Rectangle area, int spacing_100mm, int roomBelow_100mm)
        {
            float width = (area.Width - spacing_100mm * (columns - 1f)) / columns;
            float height = (area.Height - spacing_100mm * (rows - 1f)) / rows;
            var slots = new List<RectangleF>();
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    slots.Add(new RectangleF(column * (width + spacing_100mm) / area.Width, row * (height + spacing_100mm) / area.Height,
                        width / area.Width, Math.Max(0, height - roomBelow_100mm) / area.Height));
                }
            }
            return new PageLayout(type, name, slots);
        }

        /// <summary>
        /// The fixed layouts whose slots fit the area: one, two, four and six images a page, each
        /// bordered (the slots apart) and borderless (the slots touching). The grid follows the
        /// paper's orientation.
        /// </summary>
        public static List<PageLayout> FixedLayouts(Rectangle area)
        {
            bool landscape = area.Width > area.Height;
            var counts = new[]
            {
                new { Key = "IDS_MAIN_REGISTERLAYOUT_ONE", Long = 1, Short = 1 },
                new { Key = "IDS_MAIN_REGISTERLAYOUT_TWO", Long = 2, Short = 1 },
                new { Key = "IDS_MAIN_REGISTERLAYOUT_FOUR", Long = 2, Short = 2 },
                new { Key = "IDS_MAIN_REGISTERLAYOUT_SIX", Long = 3, Short = 2 },
            };
            var layouts = new List<PageLayout>();
            foreach (var count in counts)
            {
                int columns = landscape ? count.Long : count.Short;
                int rows = landscape ? count.Short : count.Long;
                foreach (bool bordered in new[] { true, false })
                {
                    int spacing = bordered ? Spacing_100mm : 0;
                    if ((area.Width - spacing * (columns - 1)) / columns < MinimumFixedSlot_100mm
                        || (area.Height - spacing * (rows - 1)) / rows < MinimumFixedSlot_100mm)
                    {
                        continue;
                    }
                    string name = Services.GetString(count.Key);
                    if (bordered)
                    {
                        name = string.Format("{0} ({1})", name, Services.GetString("IDS_MAIN_LAYOUT_MARGINS"));
                    }
                    layouts.Add(Grid(WinLayoutType.FIXED_LAYOUT, name, columns, rows, area, spacing, 0));
                }
            }
            return layouts;
        }

        /// <summary>The arrangement of a page's slots, to be registered under a name.</summary>
        public static PageLayout FromPage(string name, DocumentPage page, Rectangle area)
        {
            return new PageLayout(WinLayoutType.USER_SETTING_LAYOUT, name, page.Slots.Select(s => new RectangleF(
                (float)(s.Rect_100mm.X - area.X) / area.Width, (float)(s.Rect_100mm.Y - area.Y) / area.Height,
                (float)s.Rect_100mm.Width / area.Width, (float)s.Rect_100mm.Height / area.Height)));
        }

        /// <summary>The slots' rectangles laid over this area.</summary>
        public List<Rectangle> SlotRects(Rectangle area)
        {
            return Slots.Select(s => Rectangle.Round(new RectangleF(area.X + s.X * area.Width, area.Y + s.Y * area.Height,
                s.Width * area.Width, s.Height * area.Height))).ToList();
        }

        /// <summary>
        /// Lays the images out over the area on new pages inserted at <paramref name="pageIndex"/>,
        /// one image a slot in order (slots left over stay empty; no image still makes one page);
        /// returns how many pages it made.
        /// </summary>
        public int Lay(LayoutDocument document, IList<DocumentImage> images, int pageIndex, Rectangle area)
        {
            var rects = SlotRects(area);
            int count = 0;
            do
            {
                var page = new DocumentPage();
                for (int i = 0; i < rects.Count; i++)
                {
                    int index = count * rects.Count + i;
                    page.Slots.Add(new DocumentSlot { ImageId = index < images.Count ? images[index].Id : 0, Rect_100mm = rects[i] });
                }
                document.Pages.Insert(pageIndex + count, page);
                count++;
            }
            while (count * rects.Count < images.Count);
            return count;
        }

        /// <summary>Places images in the empty slots of the pages in order, then on new pages over the area at the end.</summary>
        public void Fill(LayoutDocument document, IList<DocumentImage> images, Rectangle area)
        {
            var queue = new Queue<DocumentImage>(images);
            foreach (var slot in document.Pages.SelectMany(p => p.Slots).Where(s => s.IsEmpty))
            {
                if (queue.Count == 0)
                {
                    break;
                }
                slot.ImageId = queue.Dequeue().Id;
            }
            if (queue.Count > 0)
            {
                Lay(document, queue.ToList(), document.Pages.Count, area);
            }
        }

        /// <summary>The layouts registered by the user, kept in the preferences (Layouts.Count, Layouts.N.Name, Layouts.N.Slots).</summary>
        public static List<PageLayout> LoadRegistered()
        {
            var layouts = new List<PageLayout>();
            int count = PreferencesUtils.GetIntValue(CountKey);
            for (int i = 0; i < count; i++)
            {
                var name = PreferencesUtils.GetStringValue("Layouts." + i + ".Name");
                var slots = PreferencesUtils.GetStringValue("Layouts." + i + ".Slots");
                if (name != null && slots != null)
                {
                    layouts.Add(new PageLayout(WinLayoutType.USER_SETTING_LAYOUT, name, slots.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(ParseRect)));
                }
            }
            return layouts;
        }

        public static void SaveRegistered(IList<PageLayout> layouts)
        {
            int old = PreferencesUtils.GetIntValue(CountKey);
            for (int i = 0; i < Math.Max(old, layouts.Count); i++)
            {
                bool kept = i < layouts.Count;
                PreferencesUtils.SetStringValue("Layouts." + i + ".Name", kept ? layouts[i].Name : null);
                PreferencesUtils.SetStringValue("Layouts." + i + ".Slots", kept ? string.Join(";", layouts[i].Slots.Select(FormatRect)) : null);
            }
            PreferencesUtils.SetValue(CountKey, layouts.Count);
        }

        private static string FormatRect(RectangleF rect)
        {
            return string.Join(",", new[] { rect.X, rect.Y, rect.Width, rect.Height }.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
        }

        private static RectangleF ParseRect(string text)
        {
            var values = text.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new RectangleF(values[0], values[1], values[2], values[3]);
        }
    }
}
