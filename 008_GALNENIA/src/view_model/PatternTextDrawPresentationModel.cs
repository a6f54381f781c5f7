using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PatternTextDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PatternTextDrawPresentationModel : ObjectPresentationModel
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

namespace galnenia.view_model
{
    internal static partial class PatternTextDrawPresentationModelBase_cli_method
    {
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
