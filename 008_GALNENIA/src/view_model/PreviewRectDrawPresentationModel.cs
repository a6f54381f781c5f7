/*
 * Holds the native callback pointers for the preview rectangle draw model and gives its base class
 * the construction and destruction ones. Each of the link's nine install methods casts the void*
 * it receives to an IntPtr and stores it in one static field. One call therefore sets the pointer
 * for every instance at once, and a later call replaces it. ConstructedSlot and DestructingSlot
 * return whatever those fields hold when read. Until its installer runs, each field holds
 * IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PreviewRectDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PreviewRectDrawPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These fields are static, not per instance: every PreviewRectDrawPresentationModel shares
        /// them. They are also separate from the like-named fields of
        /// PreviewTextDrawPresentationModel.
        /// </summary>
        internal static IntPtr clipAreaChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr dstRectChangedCallback_;
        internal static IntPtr fillChangedCallback_;
        internal static IntPtr informationDisplayItemsChangedCallback_;
        internal static IntPtr strokeChangedCallback_;
        internal static IntPtr strokeThicknessChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        /// <summary>
        /// The base class takes its construction pointer from this override. It returns the field's
        /// current value, so it reflects the latest install_constructionhandler_ call.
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
    partial class PreviewRectDrawPresentationModelLink
    {
        /// <summary>
        /// Each installer only casts and stores the pointer. It neither calls it nor checks it
        /// against zero, and it overwrites any earlier pointer in the same field.
        /// </summary>
        private static unsafe void install_clipareachangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.clipAreaChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_constructionhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_destructionhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_dstrectchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.dstRectChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_fillchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.fillChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_informationdisplayitemschangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.informationDisplayItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_strokechangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.strokeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_strokethicknesschangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.strokeThicknessChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_zindexchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewRectDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
