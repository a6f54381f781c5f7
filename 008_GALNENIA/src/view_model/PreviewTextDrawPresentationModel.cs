/*
 * Holds the fourteen native callback pointers for the preview text draw model: one per property,
 * plus construction and destruction. It hands the construction and destruction pointers to the
 * base class through the slot overrides. Each Install...Delegate method on the link casts the
 * void* it receives to an IntPtr and stores it in the matching static field. The property setters
 * in the Logic part read the changed-value pointers when they call Set. The fields are shared by
 * every instance, so one install applies to all of them and a repeat install replaces the earlier
 * pointer, while a field whose installer has not run holds IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PreviewTextDrawPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These fields are static and separate from PreviewRectDrawPresentationModel's fields. The
        /// dstRect and zIndex pointers here do not share storage with the like-named ones there.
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
        /// Returns the field as it stands when read, so the base class sees the pointer from the
        /// most recent InstallConstructedDelegate call.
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
    partial class PreviewTextDrawPresentationModelLink
    {
        /// <summary>
        /// Each installer only casts and stores the pointer. It neither calls the pointer nor
        /// checks it against zero, and the pointer is not read until a setter or the base class
        /// needs it.
        /// </summary>
        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallAlignmentChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.alignmentChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallColorChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.colorChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The pointer stored here is the one DstRect's setter passes to Set, including on the
        /// assignment made in the constructor.
        /// </summary>
        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallDstRectChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.dstRectChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallFontNameChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.fontNameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallFontSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.fontSizeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallIsBoldChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.isBoldChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Installs the pointer for IsFontFamily, a flag kept apart from FontName; setting one does
        /// not touch the other.
        /// </summary>
        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallIsFontFamilyChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.isFontFamilyChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallIsItalicChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.isItalicChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallMaxLineCountChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.maxLineCountChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallRotateChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.rotateChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallTextDataChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.textDataChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Installs the pointer that ZIndex's setter hands to Set; like the other installers, it
        /// affects every existing and later instance.
        /// </summary>
        private static unsafe void galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallZIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewTextDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
