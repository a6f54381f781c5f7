/*
 * Exposes a text drawing in the preview as read-only values for binding, read from the model on
 * each access. The colour and destination rectangle come back as link wrappers. The text, font
 * settings, alignment, line limit, rotation and stacking order pass straight through as the
 * model's own types.
 */
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PreviewTextDrawPresentationModel"/>).</summary>
    public partial class PreviewTextDrawPresentationModelLink
    {
        private PreviewTextDrawPresentationModel PreviewTextDrawModel
        {
            get { return ModelAs<PreviewTextDrawPresentationModel>(); }
        }

        /// <summary>
        /// Alignment and Rotate are passed on as the model's raw integers with no enumeration cast,
        /// so bindings receive the numbers as they are.
        /// </summary>
        public int Alignment
        {
            get { return PreviewTextDrawModel.Alignment; }
        }

        public RgbaColorPresentationModelLink Color
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(PreviewTextDrawModel.Color); }
        }

        public RectDoublePresentationModelLink DstRect
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PreviewTextDrawModel.DstRect); }
        }

        public string FontName
        {
            get { return PreviewTextDrawModel.FontName; }
        }

        public double FontSize
        {
            get { return PreviewTextDrawModel.FontSize; }
        }

        public bool IsBold
        {
            get { return PreviewTextDrawModel.IsBold; }
        }

        public bool IsFontFamily
        {
            get { return PreviewTextDrawModel.IsFontFamily; }
        }

        public bool IsItalic
        {
            get { return PreviewTextDrawModel.IsItalic; }
        }

        /// <summary>
        /// Unsigned, so a line limit below zero cannot be represented.
        /// </summary>
        public uint MaxLineCount
        {
            get { return PreviewTextDrawModel.MaxLineCount; }
        }

        public int Rotate
        {
            get { return PreviewTextDrawModel.Rotate; }
        }

        public string TextData
        {
            get { return PreviewTextDrawModel.TextData; }
        }

        public int ZIndex
        {
            get { return PreviewTextDrawModel.ZIndex; }
        }
    }
}
