using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The paper sizes that the print settings offer: the dimensions of TELLARIO's paper sizes
    /// (portrait, in 1/100 mm) and the user's custom sizes, kept in the preferences. A paper size's
    /// model carries its dimensions in FixedFormPaperSize_100mm (texts of whole 1/100 mm).
    /// </summary>
    public static class PaperSizeTable
    {
        /// <summary>The start of a TELLARIO paper size key.</summary>
        public const string KeyPrefix = "IDS_DIRECTPRINTLIBRARY_PAPERSIZE_";

        /// <summary>The key that a custom paper size prints as.</summary>
        public const string UserKey = KeyPrefix + "USER";

        /// <summary>The Id of a custom paper size is this and its name.</summary>
        public const string CustomPrefix = "Custom.";

        /// <summary>The margin of the sizes whose key ends so; they are not printed borderless.</summary>
        private const string Margin25Suffix = "_MARGIN_25";
        private const int Margin25_100mm = 2500;

        /// <summary>The preference that keeps the custom sizes: a line "name, tab, width, tab, height" each.</summary>
        private const string CustomSizesKey = "PrintSettings.CustomPaperSizes";

        /// <summary>Key (after the prefix), width, height and unit of each size, portrait.</summary>
        private const string Table =
            "10X12 10 12 in  10X15 10 15 cm  11X14 11 14 in  127X127 127 127 mm  12X12 12 12 in  12X16 12 16 in  " +
            "13X22 13 22 in  14X17 14 17 in  16X24 16 24 in  17X25 17 25 in  18X22 18 22 in  20X24 20 24 in  " +
            "210X594 210 594 mm  210X594_MARGIN_25 210 594 mm  2L 127 178 mm  2X3 2 3 in  3X5 3 5 in  4X5 4 5 in  " +
            "4X6 4 6 in  5X7 5 7 in  7X10 7 10 in  8X10 8 10 in  8X12 8 12 in  A2_MARGIN_25 420 594 mm  " +
            "A2_PLUS 432 610 mm  A3_MARGIN_25 297 420 mm  A3_PLUS 329 483 mm  A3_PLUS_MARGIN_25 329 483 mm  " +
            "A4_MARGIN_25 210 297 mm  ANCI_C 17 22 in  ANCI_C_MARGIN_25 17 22 in  ANCI_D 22 34 in  ANCI_E 34 44 in  " +
            "ANCI_F 28 40 in  ARCH_A 9 12 in  ARCH_B 12 18 in  ARCH_C 18 24 in  ARCH_D 24 36 in  ARCH_E 36 48 in  " +
            "ARCH_E1 30 42 in  ARCH_E2 26 38 in  ARCH_E3 27 39 in  DIN_C0 917 1297 mm  DIN_C1 648 917 mm  " +
            "DIN_C2 458 648 mm  DIN_C3 324 458 mm  DIN_C4 229 324 mm  DOUBLE_POSTCARD 148 200 mm  " +
            "ISO_A0 841 1189 mm  ISO_A1 594 841 mm  ISO_A2 420 594 mm  ISO_A3 297 420 mm  ISO_A4 210 297 mm  " +
            "ISO_A5 148 210 mm  ISO_B0 1000 1414 mm  ISO_B1 707 1000 mm  ISO_B2 500 707 mm  ISO_B3 353 500 mm  " +
            "ISO_B4 250 353 mm  JIS_B0 1030 1456 mm  JIS_B1 728 1030 mm  JIS_B2 515 728 mm  JIS_B3 364 515 mm  " +
            "JIS_B4 257 364 mm  JIS_B5 182 257 mm  L 89 127 mm  LEDGER 11 17 in  LEDGER_MARGIN_25 11 17 in  " +
            "LEGAL 8.5 14 in  LETTER 8.5 11 in  LETTER_MARGIN_25 8.5 11 in  POSTCARD 100 148 mm  " +
            "POSTER_20X30 20 30 in  POSTER_300X900 300 900 mm  POSTER_30X40 30 40 in  POSTER_42X60 42 60 in  " +
            "POSTER_44X62 44 62 in  POSTER_50X70 50 70 in  POSTER_54X76 54 76 in  POSTER_60X84 60 84 in  " +
            "PRO_LEDGER 11.5 17.5 in  PRO_LEGAL 9 14.5 in  PRO_LETTER 9 11.5 in  SUPER_B 13 19 in  US_PHOTO 4 6 in";

        private static readonly Dictionary<string, Size> sizes_ = ReadTable();

        /// <summary>The start of a TELLARIO roll paper width key; most end in their width ("…_300MM", "…_10IN").</summary>
        private const string RollWidthPrefix = "IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_";

        /// <summary>The widths of the rolls named by paper sizes, in 1/100 mm.</summary>
        private static readonly Dictionary<string, int> namedRollWidths_ = new Dictionary<string, int>
        {
            { "ISO_A3_PLUS", 32900 }, { "JIS_A0A1", 84100 }, { "JIS_A1A2", 59400 }, { "JIS_A2A3", 42000 },
            { "JIS_B0B1", 103000 }, { "JIS_B1B2", 72800 }, { "JIS_B2B3", 51500 }, { "JIS_B4", 25700 },
        };

        private static Dictionary<string, Size> ReadTable()
        {
            var units = new Dictionary<string, double> { { "mm", 100 }, { "cm", 1000 }, { "in", 2540 } };
            var words = Table.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var sizes = new Dictionary<string, Size>(StringComparer.Ordinal);
            for (int i = 0; i + 3 < words.Length; i += 4)
            {
                var unit = units[words[i + 3]];
                sizes[KeyPrefix + words[i]] = new Size(
                    (int)Math.Round(double.Parse(words[i + 1], CultureInfo.InvariantCulture) * unit),
                    (int)Math.Round(double.Parse(words[i + 2], CultureInfo.InvariantCulture) * unit));
            }
            return sizes;
        }

        /// <summary>The dimensions of a TELLARIO paper size key; empty for a key not in the table.</summary>
        public static Size SizeOf(string key)
        {
            Size size;
            return key != null && sizes_.TryGetValue(key, out size) ? size : Size.Empty;
        }

        /// <summary>The width of a TELLARIO roll paper width key, in 1/100 mm; 0 for a key of no known width (a custom one).</summary>
        public static int RollWidthOf(string key)
        {
            var name = key != null && key.StartsWith(RollWidthPrefix, StringComparison.Ordinal) ? key.Substring(RollWidthPrefix.Length) : string.Empty;
            int width;
            if (namedRollWidths_.TryGetValue(name, out width))
            {
                return width;
            }
            var unit = name.EndsWith("MM", StringComparison.Ordinal) ? 100 : name.EndsWith("IN", StringComparison.Ordinal) ? 2540 : 0;
            return unit != 0 && int.TryParse(name.Substring(0, name.Length - 2), NumberStyles.None, CultureInfo.InvariantCulture, out width) ? width * unit : 0;
        }

        /// <summary>The dimensions that a paper size's model carries.</summary>
        public static Size SizeOf(PaperSizeDataPresentationModel paper)
        {
            int width, height;
            var size = paper.FixedFormPaperSize_100mm;
            return int.TryParse(size.Width.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                && int.TryParse(size.Height.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out height)
                ? new Size(width, height) : Size.Empty;
        }

        /// <summary>The margin of a bordered print on a paper size.</summary>
        public static int MarginOf(string key)
        {
            return IsBorderlessAllowed(key) ? LayoutDocument.DefaultMargin_100mm : Margin25_100mm;
        }

        /// <summary>False for the sizes with a fixed margin.</summary>
        public static bool IsBorderlessAllowed(string key)
        {
            return key == null || !key.EndsWith(Margin25Suffix, StringComparison.Ordinal);
        }

        /// <summary>A model of one of the printer's paper sizes (not yet announced).</summary>
        public static PaperSizeDataPresentationModel Printer(string key)
        {
            return Make(key, key, Services.GetString(key), false, SizeOf(key));
        }

        /// <summary>A model of a custom paper size (not yet announced).</summary>
        public static PaperSizeDataPresentationModel Custom(string name, Size size_100mm)
        {
            return Make(CustomPrefix + name, name, name, true, size_100mm);
        }

        /// <summary>A copy of a paper size's model (not yet announced).</summary>
        public static PaperSizeDataPresentationModel Copy(PaperSizeDataPresentationModel paper)
        {
            return Make(paper.Id, paper.Name, paper.DisplayName, paper.IsCustom, SizeOf(paper));
        }

        private static PaperSizeDataPresentationModel Make(string id, string name, string displayName, bool isCustom, Size size_100mm)
        {
            var paper = new PaperSizeDataPresentationModel { Id = id, Name = name, DisplayName = displayName, IsCustom = isCustom };
            paper.FixedFormPaperSize_100mm.Width.Text = size_100mm.Width.ToString(CultureInfo.InvariantCulture);
            paper.FixedFormPaperSize_100mm.Height.Text = size_100mm.Height.ToString(CultureInfo.InvariantCulture);
            return paper;
        }

        /// <summary>The user's custom paper sizes, in their order (models not yet announced).</summary>
        public static List<PaperSizeDataPresentationModel> LoadCustom()
        {
            var sizes = new List<PaperSizeDataPresentationModel>();
            foreach (var line in (PreferencesUtils.GetStringValue(CustomSizesKey) ?? string.Empty).Split('\n'))
            {
                var parts = line.Split('\t');
                int width, height;
                if (parts.Length == 3 && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                    && int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out height))
                {
                    sizes.Add(Custom(parts[0], new Size(width, height)));
                }
            }
            return sizes;
        }

        /// <summary>Keeps the custom paper sizes among these, in their order.</summary>
        public static void SaveCustom(IEnumerable<PaperSizeDataPresentationModel> papers)
        {
            PreferencesUtils.SetStringValue(CustomSizesKey, string.Join("\n", papers.Where(p => p.IsCustom).Select(p =>
                string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}", p.Name, SizeOf(p).Width, SizeOf(p).Height))));
        }
    }
}
