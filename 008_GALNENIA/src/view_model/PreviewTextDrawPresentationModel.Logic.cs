/*
 * Gives the preview text draw model twelve properties, each backed by a private field. Every
 * setter hands the field, the new value and the matching static callback slot to the inherited
 * Set. The constructor makes the color and destination rectangle child models through Construct
 * and assigns them through the setters, so those two properties are not null on a new model. The
 * strings start out null, and the numbers and flags start at zero or false.
 */
namespace galnenia.view_model
{
    public partial class PreviewTextDrawPresentationModel
    {
        /// <summary>
        /// Value-type fields start at their defaults: 0 for alignment, rotation, font size, line
        /// count and z-index, and false for the three flags.
        /// </summary>
        private int alignment_;
        private RgbaColorPresentationModel color_;
        private RectDoublePresentationModel dstRect_;
        private string fontName_;
        private double fontSize_;
        private bool isBold_;
        private bool isFontFamily_;
        private bool isItalic_;
        private uint maxLineCount_;
        private int rotate_;
        private string textData_;
        private int zIndex_;

        public PreviewTextDrawPresentationModel()
        {
            // Color is made through Construct and assigned through its setter rather than the
            // field, so Set receives colorChangedCallback_ even during construction.
            Color = Construct(new RgbaColorPresentationModel());
            DstRect = Construct(new RectDoublePresentationModel());
        }

        public int Alignment
        {
            get { return alignment_; }
            set { Set(ref alignment_, value, alignmentChangedCallback_); }
        }

        public RgbaColorPresentationModel Color
        {
            get { return color_; }
            set { Set(ref color_, value, colorChangedCallback_); }
        }

        public RectDoublePresentationModel DstRect
        {
            get { return dstRect_; }
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        public string FontName
        {
            get { return fontName_; }
            set { Set(ref fontName_, value, fontNameChangedCallback_); }
        }

        public double FontSize
        {
            get { return fontSize_; }
            set { Set(ref fontSize_, value, fontSizeChangedCallback_); }
        }

        public bool IsBold
        {
            get { return isBold_; }
            set { Set(ref isBold_, value, isBoldChangedCallback_); }
        }

        public bool IsFontFamily
        {
            get { return isFontFamily_; }
            set { Set(ref isFontFamily_, value, isFontFamilyChangedCallback_); }
        }

        public bool IsItalic
        {
            get { return isItalic_; }
            set { Set(ref isItalic_, value, isItalicChangedCallback_); }
        }

        /// <summary>
        /// MaxLineCount is unsigned, so no negative value can reach it.
        /// </summary>
        public uint MaxLineCount
        {
            get { return maxLineCount_; }
            set { Set(ref maxLineCount_, value, maxLineCountChangedCallback_); }
        }

        public int Rotate
        {
            get { return rotate_; }
            set { Set(ref rotate_, value, rotateChangedCallback_); }
        }

        public string TextData
        {
            get { return textData_; }
            set { Set(ref textData_, value, textDataChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }
    }
}
