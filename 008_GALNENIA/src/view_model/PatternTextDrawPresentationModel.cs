/*
 * Holds one text draw of the pattern sheet: its text, rectangle, font and colour, each behind a
 * setter that hands Set the field, the new value and that property's static callback slot. The
 * installer methods below store raw function pointers in those slots, so one pointer serves every
 * instance. MakePattern constructs one of these per pattern and fills TextData, DstRect, FontSize
 * and Color's alpha. PrintPattern later copies DstRect, TextData and FontSize into the tuples that
 * RenderSheet draws.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PatternTextDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PatternTextDrawPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These slots are static, so all instances share them. Each stays IntPtr.Zero until its
        /// installer below stores a pointer.
        /// </summary>
        internal static IntPtr alignmentChangedCallback_;
        internal static IntPtr colorChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr dstRectChangedCallback_;
        internal static IntPtr fontNameChangedCallback_;
        internal static IntPtr fontSizeChangedCallback_;
        internal static IntPtr isBoldChangedCallback_;
        internal static IntPtr isFontFamilyChangedCallback_;
        internal static IntPtr isItalicChangedCallback_;
        internal static IntPtr rotateChangedCallback_;
        internal static IntPtr textDataChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        /// <summary>
        /// For a pattern this is the label from LabelOf, such as the cyan, magenta and yellow
        /// values joined by two spaces.
        /// </summary>
        private string textData_;
        private int zIndex_;
        private RectDoublePresentationModel dstRect_;
        private string fontName_;
        private double fontSize_;
        private bool isFontFamily_;
        private bool isBold_;
        private bool isItalic_;
        private RgbaColorPresentationModel color_;
        private int alignment_;
        private int rotate_;

        /// <summary>
        /// Both child models are made here so that DstRect and Color exist before any caller writes
        /// into them. MakePattern sets text.DstRect's sides and text.Color.Alpha without a null
        /// check.
        /// </summary>
        public PatternTextDrawPresentationModel()
        {
            DstRect = Construct(new RectDoublePresentationModel());
            Color = Construct(new RgbaColorPresentationModel());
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

        /// <summary>
        /// In millimetres on the paper. For a label it is the bottom strip of its grid cell: the
        /// full cell width, and labelHeight high.
        /// </summary>
        public RectDoublePresentationModel DstRect
        {
            get { return dstRect_; }
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        /// <summary>
        /// FontName, the style flags, Alignment, Rotate and ZIndex are not read when the sheet is
        /// printed. RenderSheet always uses a generic sans-serif face.
        /// </summary>
        public string FontName
        {
            get { return fontName_; }
            set { Set(ref fontName_, value, fontNameChangedCallback_); }
        }

        /// <summary>
        /// In millimetres, like DstRect. MakePattern uses 0.6 of the label height, so a 6 mm label
        /// gives 3.6. RenderSheet scales this by dpi / 25.4, which gives about 42.5 pixels at 300
        /// dpi, and it never goes below 1.
        /// </summary>
        public double FontSize
        {
            get { return fontSize_; }
            set { Set(ref fontSize_, value, fontSizeChangedCallback_); }
        }

        public bool IsFontFamily
        {
            get { return isFontFamily_; }
            set { Set(ref isFontFamily_, value, isFontFamilyChangedCallback_); }
        }

        public bool IsBold
        {
            get { return isBold_; }
            set { Set(ref isBold_, value, isBoldChangedCallback_); }
        }

        public bool IsItalic
        {
            get { return isItalic_; }
            set { Set(ref isItalic_, value, isItalicChangedCallback_); }
        }

        /// <summary>
        /// MakePattern only sets Alpha to 255 here. RenderSheet draws every label in black,
        /// whatever this holds.
        /// </summary>
        public RgbaColorPresentationModel Color
        {
            get { return color_; }
            set { Set(ref color_, value, colorChangedCallback_); }
        }

        public int Alignment
        {
            get { return alignment_; }
            set { Set(ref alignment_, value, alignmentChangedCallback_); }
        }

        public int Rotate
        {
            get { return rotate_; }
            set { Set(ref rotate_, value, rotateChangedCallback_); }
        }

        /// <summary>
        /// Hands the base class the construction and destruction slots, in the same way each
        /// property setter hands Set its own slot.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace galnenia.view_model
{
    internal static partial class PatternTextDrawPresentationModelBase_cli_method
    {
        /// <summary>
        /// Each installer casts the pointer to IntPtr and overwrites its slot. A later install
        /// therefore replaces the earlier one for every instance, whether it already exists or not.
        /// </summary>
        internal static unsafe void install_alignment_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.alignmentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_color_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.colorChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_constructed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_destructing_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_dst_rect_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.dstRectChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_font_name_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.fontNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_font_size_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.fontSizeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_is_bold_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.isBoldChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_is_font_family_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.isFontFamilyChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_is_italic_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.isItalicChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_rotate_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.rotateChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_text_data_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.textDataChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_z_index_changed_callback(void* callback)
        {
            galnenia.view_model.PatternTextDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
