using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.TextDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class TextDrawPresentationModel : ObjectPresentationModel
    {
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
