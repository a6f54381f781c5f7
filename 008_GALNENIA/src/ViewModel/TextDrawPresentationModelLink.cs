/*
 * Gives managed code a read-only view of a native text-drawing model: the text, font settings,
 * colour, alignment, rotation, line limit, z-order and destination rectangle. Callbacks are
 * class-wide: each static Install method stores its delegate in a static field and then passes the
 * delegate's function pointer to native code. An instance wraps one native model pointer, and
 * every property has only a getter that reads through TextDrawModel. The two composite values,
 * DstRect and Color, come back as links produced by LinkOf rather than as native models.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public partial class TextDrawPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// There are fourteen callbacks in all: construction, destruction, and one change
        /// notification for each of the twelve properties below. Each needs its own static root,
        /// because a delegate held only through its function pointer could be collected.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate alignmentChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate dstRectChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate fontNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate fontSizeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isBoldChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isFontFamilyChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isItalicChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxLineCountChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rotateChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate textDataChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate zIndexChangedDelegate_;

        /// <summary>
        /// Wraps a native model made elsewhere; the pointer is passed unchanged to the base
        /// constructor.
        /// </summary>
        public TextDrawPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// The static field is assigned first, so the delegate is rooted before native code holds
        /// its pointer and can call it.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Uses the same order as the lifecycle installs: root, convert, then publish. Each Install
        /// call replaces the previously stored delegate of its kind, so installing twice leaves
        /// only the second delegate rooted.
        /// </summary>
        public static unsafe void InstallAlignmentChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            alignmentChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallAlignmentChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallColorChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            colorChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallColorChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDstRectChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            dstRectChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallDstRectChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallFontNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            fontNameChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallFontNameChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallFontSizeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            fontSizeChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallFontSizeChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsBoldChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isBoldChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallIsBoldChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsFontFamilyChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isFontFamilyChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallIsFontFamilyChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsItalicChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isItalicChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallIsItalicChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallMaxLineCountChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLineCountChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallMaxLineCountChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallRotateChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            rotateChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallRotateChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallTextDataChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            textDataChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallTextDataChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallZIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextDrawPresentationModelLink_InstallZIndexChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Asks the base class for the typed model on each access. Every property below goes
        /// through it, so none of them caches a value.
        /// </summary>
        private TextDrawPresentationModel TextDrawModel
        {
            get { return ModelAs<TextDrawPresentationModel>(); }
        }

        /// <summary>
        /// Returns a link for the model's destination rectangle, made through LinkOf. There is no
        /// setter here, so this link cannot assign a different rectangle model.
        /// </summary>
        public RectPresentationModelLink DstRect
        {
            get { return LinkOf<RectPresentationModelLink>(TextDrawModel.DstRect); }
        }

        /// <summary>
        /// Returns whatever string the model gives. This link adds no copying, trimming or null
        /// handling; FontName behaves the same way.
        /// </summary>
        public string TextData
        {
            get { return TextDrawModel.TextData; }
        }

        public string FontName
        {
            get { return TextDrawModel.FontName; }
        }

        public bool IsFontFamily
        {
            get { return TextDrawModel.IsFontFamily; }
        }

        /// <summary>
        /// FontSize is a double, while the rectangle values elsewhere are ints. It is passed
        /// through with no rounding or unit conversion.
        /// </summary>
        public double FontSize
        {
            get { return TextDrawModel.FontSize; }
        }

        public bool IsBold
        {
            get { return TextDrawModel.IsBold; }
        }

        public bool IsItalic
        {
            get { return TextDrawModel.IsItalic; }
        }

        /// <summary>
        /// The colour comes back as an RgbaColorPresentationModelLink made by LinkOf, so callers
        /// work with a link object rather than with the native colour model.
        /// </summary>
        public RgbaColorPresentationModelLink Color
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(TextDrawModel.Color); }
        }

        /// <summary>
        /// Alignment is exposed as a raw int. This link does not map it to an enum or check its
        /// range.
        /// </summary>
        public int Alignment
        {
            get { return TextDrawModel.Alignment; }
        }

        /// <summary>
        /// Rotate passes on whatever int the model returns, with no normalisation to a range such
        /// as 0 to 359.
        /// </summary>
        public int Rotate
        {
            get { return TextDrawModel.Rotate; }
        }

        /// <summary>
        /// MaxLineCount is unsigned, so it cannot be negative. This link gives no special meaning
        /// to any particular value, including zero.
        /// </summary>
        public uint MaxLineCount
        {
            get { return TextDrawModel.MaxLineCount; }
        }

        /// <summary>
        /// ZIndex is forwarded as a plain int, with no ordering rule applied here.
        /// </summary>
        public int ZIndex
        {
            get { return TextDrawModel.ZIndex; }
        }
    }
}
