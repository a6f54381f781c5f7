/*
 * Pairs a native pattern-text presentation model with a managed link and lets managed code
 * subscribe to its change notifications. LinkFrom maps a native pointer back to the link already
 * paired with it. Each static installer roots one delegate, turns it into an unmanaged function
 * pointer and passes it to the matching native install function. Because the fields and the
 * install calls are static, a registration applies to every pattern-text model, and a later
 * install replaces the earlier one.
 */
namespace GALNENIA.ViewModel
{
    using GALNENIA.Common;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Extends ObjectPresentationModelLink with lookup from a native pointer and shared callbacks
    /// for text, z-index, destination rectangle, font, color, alignment and rotation changes.
    /// </summary>
    public class PatternTextDrawPresentationModelLink : ObjectPresentationModelLink
    {
        public PatternTextDrawPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Returns the existing link for a native model and never creates one; the result is
        /// whatever ReferencesHandle.GetSecond yields for the model's handle.
        /// </summary>
        public static PatternTextDrawPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<PatternTextDrawPresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// Every installer in this class repeats these three steps and differs only in its field
        /// and its native install function.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The static field keeps the delegate reachable, because a function pointer from
            // GetFunctionPointerForDelegate does not keep its delegate alive. The field is written
            // before the pointer is handed over, so the delegate is already rooted when native
            // code gets it.
            constructedDelegate_ = @delegate;
            // Throws ArgumentNullException for a null delegate after the field has already been
            // set to null, so the native install call below is skipped.
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_constructed_callback(icep.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_destructing_callback(icep.ToPointer());
        }

        /// <summary>
        /// The remaining installers each cover one property of the pattern text. None registers
        /// more than one callback, so a client that wants every notification must call each
        /// installer.
        /// </summary>
        public static unsafe void InstallTextDataChangedDelegate(CallbackDelegate @delegate)
        {
            textDataChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_text_data_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_z_index_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallDstRectChangedDelegate(CallbackDelegate @delegate)
        {
            dstRectChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_dst_rect_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallFontNameChangedDelegate(CallbackDelegate @delegate)
        {
            fontNameChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_font_name_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallFontSizeChangedDelegate(CallbackDelegate @delegate)
        {
            fontSizeChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_font_size_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallIsFontFamilyChangedDelegate(CallbackDelegate @delegate)
        {
            isFontFamilyChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_is_font_family_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallIsBoldChangedDelegate(CallbackDelegate @delegate)
        {
            isBoldChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_is_bold_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallIsItalicChangedDelegate(CallbackDelegate @delegate)
        {
            isItalicChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_is_italic_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallColorChangedDelegate(CallbackDelegate @delegate)
        {
            colorChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_color_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallAlignmentChangedDelegate(CallbackDelegate @delegate)
        {
            alignmentChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_alignment_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallRotateChangedDelegate(CallbackDelegate @delegate)
        {
            rotateChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternTextDrawPresentationModelBase_cli_method.install_rotate_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// There is one static slot per installer. Each must hold its delegate for as long as
        /// native code may call the pointer made from it.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate textDataChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate zIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate dstRectChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate fontNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate fontSizeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isFontFamilyChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isBoldChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isItalicChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate alignmentChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rotateChangedDelegate_;

        private galnenia.view_model.PatternTextDrawPresentationModel PatternTextDrawModel
        {
            get { return ModelAs<galnenia.view_model.PatternTextDrawPresentationModel>(); }
        }

        public string TextData
        {
            get { return PatternTextDrawModel.TextData; }
        }

        public int ZIndex
        {
            get { return PatternTextDrawModel.ZIndex; }
        }

        public RectDoublePresentationModelLink DstRect
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PatternTextDrawModel.DstRect); }
        }

        public string FontName
        {
            get { return PatternTextDrawModel.FontName; }
        }

        public double FontSize
        {
            get { return PatternTextDrawModel.FontSize; }
        }

        public bool IsFontFamily
        {
            get { return PatternTextDrawModel.IsFontFamily; }
        }

        public bool IsBold
        {
            get { return PatternTextDrawModel.IsBold; }
        }

        public bool IsItalic
        {
            get { return PatternTextDrawModel.IsItalic; }
        }

        public RgbaColorPresentationModelLink Color
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(PatternTextDrawModel.Color); }
        }

        public int Alignment
        {
            get { return PatternTextDrawModel.Alignment; }
        }

        public int Rotate
        {
            get { return PatternTextDrawModel.Rotate; }
        }
    }
}
