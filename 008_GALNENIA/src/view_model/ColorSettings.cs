using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace galnenia.view_model
{
    /// <summary>
    /// The colour settings of an image: colour or monochrome, colour balance, brightness, contrast,
    /// highlight, shadow, darker tone, the monochrome tone and contrast, the tone curves and the
    /// highlight correction. Each value is 0 at its default. A tone curve is a list of points
    /// (input, output), each from 0 to 255, in input order; it is applied after the other
    /// corrections.
    /// </summary>
    public sealed class ColorSettings
    {
        /// <summary>The range of the colour balance, brightness, contrast, highlight and shadow.</summary>
        public const int MinValue = -50;
        public const int MaxValue = 50;

        /// <summary>The tone curves' channels: their index in <see cref="Curves"/> and their name in a curves file.</summary>
        public const int ChannelRgb = 0;
        public const int ChannelRed = 1;
        public const int ChannelGreen = 2;
        public const int ChannelBlue = 3;
        public const int ChannelGray = 4;
        public static readonly string[] ChannelNames = { "RGB", "Red", "Green", "Blue", "Gray" };

        /// <summary>The monochrome tones (black and white, the colour tone, which is cool, the warm tone, custom); each but the custom one stands for a tone point.</summary>
        public const int ToneBlackWhite = 0;
        public const int ToneCool = 1;
        public const int ToneWarm = 2;
        public const int ToneCustom = 3;
        private static readonly Point[] tonePoints_ = { new Point(0, 0), new Point(-30, 0), new Point(30, 0) };

        /// <summary>The range of the tone point: X from cool (-) to warm (+), Y from green (-) to magenta (+).</summary>
        public const int ToneXRange = 100;
        public const int ToneYRange = 50;

        /// <summary>The monochrome contrast, from soft (-2) to strong (+2).</summary>
        public const int MinContrasty = -2;
        public const int MaxContrasty = 2;

        /// <summary>The darker tone's levels (how much darker the white area prints).</summary>
        public const int MinDarkerTone = 1;
        public const int MaxDarkerTone = 3;

        /// <summary>The highlight correction's levels: 0 the standard one, then normal, middle and high.</summary>
        public const int MaxHighlightCorrectionLevel = 3;

        public ColorSettings()
        {
            DarkerTone = MinDarkerTone;
            Curves = new List<Point>[ChannelNames.Length];
            ResetCurves();
        }

        public bool IsMonochrome { get; set; }
        public int Cyan { get; set; }
        public int Magenta { get; set; }
        public int Yellow { get; set; }
        public int Brightness { get; set; }
        public int Contrast { get; set; }
        public int Highlight { get; set; }
        public int Shadow { get; set; }
        public bool ApplyDarkerTone { get; set; }
        public int DarkerTone { get; set; }
        public int MonochromeTone { get; set; }
        public int ToneX { get; set; }
        public int ToneY { get; set; }
        public int MonochromeContrasty { get; set; }
        public bool UseHighlightCorrection { get; set; }
        public int HighlightCorrectionLevel { get; set; }

        /// <summary>The tone curve of each channel, by <see cref="ChannelRgb"/> … <see cref="ChannelGray"/>.</summary>
        public List<Point>[] Curves { get; private set; }

        public static List<Point> StraightCurve()
        {
            return new List<Point> { new Point(0, 0), new Point(255, 255) };
        }

        public static int Clamp(int value, int min, int max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        /// <summary>The tone point of a monochrome tone (the custom tone has none: the origin).</summary>
        public static Point TonePoint(int tone)
        {
            return tone >= 0 && tone < tonePoints_.Length ? tonePoints_[tone] : Point.Empty;
        }

        /// <summary>The tone that a tone point stands for: the preset tone at that point, or the custom tone.</summary>
        public static int ToneOf(int x, int y)
        {
            int tone = Array.IndexOf(tonePoints_, new Point(x, y));
            return tone < 0 ? ToneCustom : tone;
        }

        /// <summary>Puts the corrections back to their defaults; the colour mode, the tone curves and the highlight correction stay.</summary>
        public void ResetCorrection()
        {
            Cyan = Magenta = Yellow = Brightness = Contrast = Highlight = Shadow = 0;
            ApplyDarkerTone = false;
            DarkerTone = MinDarkerTone;
            MonochromeTone = ToneBlackWhite;
            ToneX = ToneY = 0;
            MonochromeContrasty = 0;
        }

        public void ResetCurves()
        {
            for (int channel = 0; channel < Curves.Length; channel++)
            {
                Curves[channel] = StraightCurve();
            }
        }

        /// <summary>Takes the corrections of <paramref name="other"/> (what the colour settings panel sets): all but the colour mode and the highlight correction.</summary>
        public void TakeCorrection(ColorSettings other)
        {
            Cyan = other.Cyan;
            Magenta = other.Magenta;
            Yellow = other.Yellow;
            Brightness = other.Brightness;
            Contrast = other.Contrast;
            Highlight = other.Highlight;
            Shadow = other.Shadow;
            ApplyDarkerTone = other.ApplyDarkerTone;
            DarkerTone = other.DarkerTone;
            MonochromeTone = other.MonochromeTone;
            ToneX = other.ToneX;
            ToneY = other.ToneY;
            MonochromeContrasty = other.MonochromeContrasty;
            Curves = other.Curves.Select(c => new List<Point>(c)).ToArray();
        }

        public ColorSettings Clone()
        {
            var copy = (ColorSettings)MemberwiseClone();
            copy.Curves = Curves.Select(c => new List<Point>(c)).ToArray();
            return copy;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ColorSettings;
            return other != null
                && IsMonochrome == other.IsMonochrome && Cyan == other.Cyan && Magenta == other.Magenta && Yellow == other.Yellow
                && Brightness == other.Brightness && Contrast == other.Contrast && Highlight == other.Highlight && Shadow == other.Shadow
                && ApplyDarkerTone == other.ApplyDarkerTone && DarkerTone == other.DarkerTone
                && MonochromeTone == other.MonochromeTone && ToneX == other.ToneX && ToneY == other.ToneY
                && MonochromeContrasty == other.MonochromeContrasty
                && UseHighlightCorrection == other.UseHighlightCorrection && HighlightCorrectionLevel == other.HighlightCorrectionLevel
                && CurvesEqual(Curves, other.Curves);
        }

        public override int GetHashCode()
        {
            return Brightness ^ (Contrast << 8) ^ (Cyan << 16);
        }

        public static bool CurvesEqual(IList<List<Point>> a, IList<List<Point>> b)
        {
            return a.Count == b.Count && a.Zip(b, (x, y) => x.SequenceEqual(y)).All(same => same);
        }

        /// <summary>
        /// Writes the tone curves as text, one line a channel: its name, "=", then its points as
        /// "input,output" separated by spaces (for example "RGB=0,0 128,150 255,255").
        /// </summary>
        public static void SaveCurves(string path, IList<List<Point>> curves)
        {
            var text = new StringBuilder();
            for (int channel = 0; channel < ChannelNames.Length; channel++)
            {
                text.Append(ChannelNames[channel]).Append('=')
                    .Append(string.Join(" ", curves[channel].Select(p => string.Format(CultureInfo.InvariantCulture, "{0},{1}", p.X, p.Y))))
                    .AppendLine();
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Reads tone curves written by <see cref="SaveCurves"/>; a channel the file leaves out is
        /// straight. Throws <see cref="InvalidDataException"/> when a line is not a channel's curve
        /// (an unknown name, a point out of 0 to 255, inputs out of order, fewer than two points).
        /// </summary>
        public static List<Point>[] LoadCurves(string path)
        {
            var curves = new ColorSettings().Curves;
            foreach (var line in File.ReadAllLines(path).Where(l => l.Trim().Length > 0))
            {
                int equals = line.IndexOf('=');
                int channel = equals < 0 ? -1 : Array.IndexOf(ChannelNames, line.Substring(0, equals).Trim());
                if (channel < 0)
                {
                    throw new InvalidDataException("Not a tone curve line: " + line);
                }
                var points = new List<Point>();
                foreach (var pair in line.Substring(equals + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var values = pair.Split(',');
                    int x, y;
                    if (values.Length != 2
                        || !int.TryParse(values[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
                        || !int.TryParse(values[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out y)
                        || x < 0 || x > 255 || y < 0 || y > 255 || (points.Count > 0 && x <= points[points.Count - 1].X))
                    {
                        throw new InvalidDataException("Not a tone curve point: " + pair);
                    }
                    points.Add(new Point(x, y));
                }
                if (points.Count < 2)
                {
                    throw new InvalidDataException("A tone curve needs two points: " + line);
                }
                curves[channel] = points;
            }
            return curves;
        }

        /// <summary>The output of a tone curve for each input 0 … 255: straight between its points, level beyond its ends.</summary>
        public static int[] CurveTable(IEnumerable<Point> curve)
        {
            var points = curve.OrderBy(p => p.X).ToList();
            var table = new int[256];
            for (int input = 0; input < 256; input++)
            {
                int next = points.FindIndex(p => p.X >= input);
                if (next < 0)
                {
                    table[input] = points[points.Count - 1].Y;
                }
                else if (next == 0 || points[next].X == input)
                {
                    table[input] = points[next].Y;
                }
                else
                {
                    var a = points[next - 1];
                    var b = points[next];
                    table[input] = (int)Math.Round(a.Y + (double)(b.Y - a.Y) * (input - a.X) / (b.X - a.X));
                }
            }
            return table;
        }

        /// <summary>A copy of <paramref name="source"/> with the settings applied; the caller disposes it.</summary>
        public Bitmap Applied(Bitmap source)
        {
            var bitmap = source.Clone(new Rectangle(Point.Empty, source.Size), PixelFormat.Format32bppArgb);
            Apply(bitmap);
            return bitmap;
        }

        /// <summary>
        /// Applies the settings to the bitmap's pixels in place. In colour, each channel goes
        /// through its table (balance, brightness, contrast, highlight, shadow, the RGB curve and
        /// the channel's curve, the highlight correction, the darker tone). In monochrome, the
        /// grey of each pixel goes through the grey table, then takes the tone's tint (none for
        /// black and white, so R = G = B).
        /// </summary>
        public void Apply(Bitmap bitmap)
        {
            if (Equals(new ColorSettings()))
            {
                return;
            }
            var rect = new Rectangle(Point.Empty, bitmap.Size);
            var data = bitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                var bytes = new byte[Math.Abs(data.Stride) * data.Height];
                Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
                if (IsMonochrome)
                {
                    ApplyMonochrome(bytes, data.Width, data.Height, Math.Abs(data.Stride));
                }
                else
                {
                    var red = Table(Cyan, ChannelRed);
                    var green = Table(Magenta, ChannelGreen);
                    var blue = Table(Yellow, ChannelBlue);
                    for (int y = 0; y < data.Height; y++)
                    {
                        for (int i = y * Math.Abs(data.Stride), end = i + data.Width * 4; i < end; i += 4)
                        {
                            bytes[i] = blue[bytes[i]];
                            bytes[i + 1] = green[bytes[i + 1]];
                            bytes[i + 2] = red[bytes[i + 2]];
                        }
                    }
                }
                Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }

        private void ApplyMonochrome(byte[] bytes, int width, int height, int stride)
        {
            var gray = Table(0, ChannelGray);
            var tint = new int[256, 3];
            for (int v = 0; v < 256; v++)
            {
                // The tint is strongest in the middle tones and none at black and white.
                double weight = v * (255 - v) / (127.5 * 127.5) * 0.2;
                tint[v, 0] = (int)Math.Round(ToneX * weight);
                tint[v, 1] = (int)Math.Round(-ToneY * weight);
                tint[v, 2] = (int)Math.Round(-ToneX * weight);
            }
            for (int y = 0; y < height; y++)
            {
                for (int i = y * stride, end = i + width * 4; i < end; i += 4)
                {
                    int v = gray[(bytes[i + 2] * 299 + bytes[i + 1] * 587 + bytes[i] * 114 + 500) / 1000];
                    bytes[i + 2] = (byte)Clamp(v + tint[v, 0], 0, 255);
                    bytes[i + 1] = (byte)Clamp(v + tint[v, 1], 0, 255);
                    bytes[i] = (byte)Clamp(v + tint[v, 2], 0, 255);
                }
            }
        }

        /// <summary>The table of one channel (or of the grey in monochrome); <paramref name="balance"/> takes the channel's complement away.</summary>
        private byte[] Table(int balance, int channel)
        {
            var rgb = CurveTable(Curves[ChannelRgb]);
            var own = CurveTable(Curves[channel]);
            double contrast = (100 + Contrast + (IsMonochrome ? MonochromeContrasty * 15 : 0)) / 100.0;
            double strength = new[] { 0.2, 0.3, 0.45, 0.6 }[Clamp(HighlightCorrectionLevel, 0, MaxHighlightCorrectionLevel)];
            var table = new byte[256];
            for (int v = 0; v < 256; v++)
            {
                double x = v - balance + Brightness * 2.55;
                x = (x - 127.5) * contrast + 127.5;
                double t = Clamp((int)Math.Round(x), 0, 255) / 255.0;
                x += Highlight * 1.275 * t * t + Shadow * 1.275 * (1 - t) * (1 - t);
                int level = Clamp((int)Math.Round(x), 0, 255);
                level = channel == ChannelGray ? own[level] : own[rgb[level]];
                x = level;
                if (UseHighlightCorrection)
                {
                    // Spreads the highlights over more levels: white and the middle stay, the light tones darken.
                    x -= strength * Math.Max(0, x - 128) * (255 - x) / 127;
                }
                if (ApplyDarkerTone)
                {
                    x = x * (255 - 8 * Clamp(DarkerTone, MinDarkerTone, MaxDarkerTone)) / 255;
                }
                table[v] = (byte)Clamp((int)Math.Round(x), 0, 255);
            }
            return table;
        }
    }
}
