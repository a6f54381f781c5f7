/*
 * Describes one piece of text to draw: its target rectangle, the text, font name and size, bold
 * and italic flags, colour, alignment, rotation, a line limit and a stacking order. Every setter
 * passes the new value to Set with that property's change pointer. The fourteen pointers,
 * including the constructed and destructing ones the base class reads, are static fields written
 * by the installer methods in TextDrawPresentationModelLink. The constructor gives each draw its
 * own rectangle and colour through Construct; the other fields start at their defaults.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.TextDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class TextDrawPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// All fourteen slots are zero until their installers run, and every instance shares them.
        /// Installing again replaces a pointer for all instances at once.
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
        internal static IntPtr maxLineCountChangedCallback_;
        internal static IntPtr rotateChangedCallback_;
        internal static IntPtr textDataChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        /// <summary>
        /// Only the rectangle and colour are created by the constructor. Until a setter runs, the
        /// strings are null, FontSize is 0.0, the flags are false and the integers are 0.
        /// </summary>
        private RectPresentationModel dstRect_;
        private string textData_;
        private string fontName_;
        private bool isFontFamily_;
        private double fontSize_;
        private bool isBold_;
        private bool isItalic_;
        private RgbaColorPresentationModel color_;
        private int alignment_;
        private int rotate_;
        private uint maxLineCount_;
        private int zIndex_;

        public RectPresentationModel DstRect
        {
            get { return dstRect_; }
            // Another rectangle assigned here is stored as given. Only the constructor's rectangle
            // goes through Construct.
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        public string TextData
        {
            get { return textData_; }
            // A null string is passed to Set like any other value; nothing here replaces it with
            // empty text.
            set { Set(ref textData_, value, textDataChangedCallback_); }
        }

        public string FontName
        {
            get { return fontName_; }
            set { Set(ref fontName_, value, fontNameChangedCallback_); }
        }

        public bool IsFontFamily
        {
            get { return isFontFamily_; }
            set { Set(ref isFontFamily_, value, isFontFamilyChangedCallback_); }
        }

        public double FontSize
        {
            get { return fontSize_; }
            // Any double goes to Set, including zero and negative sizes; this class checks no
            // range.
            set { Set(ref fontSize_, value, fontSizeChangedCallback_); }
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

        public RgbaColorPresentationModel Color
        {
            get { return color_; }
            set { Set(ref color_, value, colorChangedCallback_); }
        }

        /// <summary>
        /// Stored as a plain int. This class gives its values no meaning and checks no range; the
        /// same holds for Rotate and ZIndex.
        /// </summary>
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
        /// Unsigned, so it cannot go below zero. A new draw starts at 0.
        /// </summary>
        public uint MaxLineCount
        {
            get { return maxLineCount_; }
            set { Set(ref maxLineCount_, value, maxLineCountChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }

        /// <summary>The draw owns its rectangle and colour, each announced through its Constructed callback.</summary>
        public TextDrawPresentationModel()
        {
            // The rectangle is built before the colour, so whatever Construct reports arrives in
            // that order.
            dstRect_ = Construct(new RectPresentationModel());
            color_ = Construct(new RgbaColorPresentationModel());
        }

        /// <summary>
        /// Answered from the static slot at the moment the base class reads it, so every draw uses
        /// the pointer installed last.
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

namespace GALNENIA.ViewModel
{
    partial class TextDrawPresentationModelLink
    {
        /// <summary>
        /// Each installer copies the native pointer into its slot, and a null pointer stores
        /// IntPtr.Zero. Installing again replaces the pointer for every draw.
        /// </summary>
        private static unsafe void TextDrawPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallAlignmentChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.alignmentChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallColorChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.colorChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallDstRectChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.dstRectChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallFontNameChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.fontNameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallFontSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.fontSizeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallIsBoldChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.isBoldChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallIsFontFamilyChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.isFontFamilyChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallIsItalicChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.isItalicChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallMaxLineCountChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.maxLineCountChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallRotateChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.rotateChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallTextDataChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.textDataChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TextDrawPresentationModelLink_InstallZIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.TextDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
