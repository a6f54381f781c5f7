using System;
using System.Drawing;
using System.Globalization;

namespace galnenia.view_model
{
    /// <summary>How the sides of a gallery-wrap canvas are filled.</summary>
    public enum GWSideEffect
    {
        /// <summary>The edge of the face, mirrored.</summary>
        Mirror,
        /// <summary>The image runs on over the sides.</summary>
        Image,
        BlurMirror,
        BlurImage,
        White,
        Black,
    }

    /// <summary>
    /// A gallery-wrap (GW) canvas: the face, of <see cref="FaceSize_100mm"/>, is wrapped over a
    /// frame <see cref="Thickness_100mm"/> deep, with <see cref="FoldingAmount_100mm"/> more beyond
    /// the sides to fold behind it. The print is the face with the sides and the folding around
    /// it. An image may be split over several canvases side by side (<see cref="Panels"/>).
    /// It does not change once made, so slots and undo snapshots share it.
    /// </summary>
    public sealed class GWFrame
    {
        public GWFrame(Size faceSize_100mm, int thickness_100mm, int foldingAmount_100mm, GWSideEffect sideEffect, bool hasFoldLine, bool isImageRotate90, int panels)
        {
            FaceSize_100mm = faceSize_100mm;
            Thickness_100mm = thickness_100mm;
            FoldingAmount_100mm = foldingAmount_100mm;
            SideEffect = sideEffect;
            HasFoldLine = hasFoldLine;
            IsImageRotate90 = isImageRotate90;
            Panels = Math.Max(1, panels);
        }

        public Size FaceSize_100mm { get; private set; }
        public int Thickness_100mm { get; private set; }
        public int FoldingAmount_100mm { get; private set; }
        public GWSideEffect SideEffect { get; private set; }
        public bool HasFoldLine { get; private set; }

        /// <summary>The image is turned a quarter to the right on the canvas.</summary>
        public bool IsImageRotate90 { get; private set; }

        /// <summary>The canvases that one image is split over, side by side.</summary>
        public int Panels { get; private set; }

        /// <summary>What lies around the face on each side: the side and the folding.</summary>
        public int Border_100mm
        {
            get { return Thickness_100mm + FoldingAmount_100mm; }
        }

        /// <summary>The whole print: the face with the sides and the folding.</summary>
        public Size PrintSize_100mm
        {
            get { return new Size(FaceSize_100mm.Width + 2 * Border_100mm, FaceSize_100mm.Height + 2 * Border_100mm); }
        }

        /// <summary>True when the image runs over the sides; otherwise it covers the face alone.</summary>
        public bool ImageCoversSides
        {
            get { return SideEffect == GWSideEffect.Image || SideEffect == GWSideEffect.BlurImage; }
        }

        /// <summary>The print, fitted into <paramref name="rect"/>.</summary>
        public RectangleF PrintIn(RectangleF rect)
        {
            return PageRenderer.FitInside(PrintSize_100mm, rect);
        }

        /// <summary>The face within a print drawn at <paramref name="print"/>, inset by the border (or by <paramref name="inset_100mm"/>).</summary>
        public RectangleF FaceIn(RectangleF print, int inset_100mm)
        {
            float inset = inset_100mm * print.Width / PrintSize_100mm.Width;
            return RectangleF.Inflate(print, -inset, -inset);
        }

        public RectangleF FaceIn(RectangleF print)
        {
            return FaceIn(print, Border_100mm);
        }

        /// <summary>The part of a print drawn at <paramref name="print"/> that the image covers.</summary>
        public RectangleF CoverIn(RectangleF print)
        {
            return ImageCoversSides ? print : FaceIn(print);
        }

        /// <summary>
        /// The part of an image of <paramref name="imageSize"/> that <paramref name="panel"/> shows
        /// over a cover of <paramref name="cover"/>: the panels together take the largest part of the
        /// image of their proportions, moved by <paramref name="offset"/> (-1 to 1 each way, 0 centred)
        /// within the room left.
        /// </summary>
        public RectangleF SourceRect(SizeF imageSize, SizeF cover, int panel, PointF offset)
        {
            float scale = Math.Min(imageSize.Width / (cover.Width * Panels), imageSize.Height / cover.Height);
            float width = cover.Width * scale;
            float height = cover.Height * scale;
            float x = (imageSize.Width - width * Panels) * (offset.X + 1) / 2;
            float y = (imageSize.Height - height) * (offset.Y + 1) / 2;
            return new RectangleF(x + panel * width, y, width, height);
        }

        /// <summary>A length as the frame settings show it, in millimetres (one decimal) or inches (two).</summary>
        public static string LengthText(int length_100mm, bool inch)
        {
            return inch ? (length_100mm / 2540.0).ToString("0.00", CultureInfo.InvariantCulture)
                : (length_100mm / 100.0).ToString("0.0", CultureInfo.InvariantCulture);
        }

        public static string UnitText(bool inch)
        {
            return inch ? "in" : "mm";
        }

        /// <summary>Reads a length typed in millimetres or inches.</summary>
        public static bool TryParseLength(string text, bool inch, out int length_100mm)
        {
            double value;
            length_100mm = 0;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            length_100mm = (int)Math.Round(value * (inch ? 2540.0 : 100.0));
            return true;
        }

        /// <summary>"min - max unit", the range that a length must lie in.</summary>
        public static string RangeText(int min_100mm, int max_100mm, bool inch)
        {
            return LengthText(min_100mm, inch) + " - " + LengthText(max_100mm, inch) + " " + UnitText(inch);
        }

        /// <summary>True when the lengths of the model's main window are shown in inches (the environment's unit).</summary>
        public static bool UsesInch(ObjectPresentationModel model)
        {
            while (model != null && !(model is ApplicationPresentationModel))
            {
                model = model.Parent;
            }
            var application = (ApplicationPresentationModel)model;
            return application != null && application.Environment.CurrentUnitType == EnvironmentPresentationModel.UnitInch;
        }
    }
}
