/*
 * Stores the image draw model's native callback pointers. Each private installer in the link class
 * casts one void* to IntPtr and writes it into the static field of the same name. The fields are
 * static, so one install serves every image draw, and installing again replaces the pointer for
 * all of them. ConstructedSlot and DestructingSlot give the base class the two lifetime pointers.
 * An uninstalled field stays IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PreviewImageDrawPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Eleven property-change pointers, one for each property with a setter in this model, plus
        /// the construction and destruction hooks.
        /// </summary>
        internal static IntPtr alphaChangedCallback_;
        internal static IntPtr constructedCallback_;
        /// <summary>
        /// The OnDestructing override disposes an ImageData value when it is a Bitmap, so a draw
        /// must not share its bitmap with any other owner.
        /// </summary>
        internal static IntPtr destructingCallback_;
        internal static IntPtr drawFilterChangedCallback_;
        internal static IntPtr dstRectChangedCallback_;
        internal static IntPtr imageDataChangedCallback_;
        internal static IntPtr informationDisplayItemsChangedCallback_;
        internal static IntPtr isInscribedChangedCallback_;
        internal static IntPtr isProgressingChangedCallback_;
        internal static IntPtr requestStatusChangedCallback_;
        internal static IntPtr rotateChangedCallback_;
        internal static IntPtr srcRectChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        /// <summary>
        /// Reads the static field on each access, so the pointer installed most recently is the one
        /// used.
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
    partial class PreviewImageDrawPresentationModelLink
    {
        /// <summary>
        /// The installers are private to the link class, so only its own code can set these
        /// pointers. Each one stores the value it is given unchanged, with no check.
        /// </summary>
        private static unsafe void install_alphachangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.alphaChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_constructionhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_destructionhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_drawfilterchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.drawFilterChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_dstrectchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.dstRectChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Hook for changes to ImageData, which can hold any object. The destruction step disposes
        /// it when it is a Bitmap.
        /// </summary>
        private static unsafe void install_imagedatachangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.imageDataChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// This fires through Set only when a new list is assigned. ShowInformation assigns a new
        /// list on each update for exactly this reason.
        /// </summary>
        private static unsafe void install_informationdisplayitemschangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.informationDisplayItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_isinscribedchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.isInscribedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_isprogressingchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.isProgressingChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_requeststatuschangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.requestStatusChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_rotatechangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.rotateChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_srcrectchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.srcRectChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Hook for changes to ZIndex, which orders this draw among the other drawings in the
        /// preview.
        /// </summary>
        private static unsafe void install_zindexchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewImageDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
