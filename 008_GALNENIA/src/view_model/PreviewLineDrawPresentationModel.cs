/*
 * Stores the line draw model's native callback pointers. The link's private installers each cast a
 * void* to IntPtr and write it into the matching static field, so one install serves every line
 * and installing again replaces the pointer for all of them. ConstructedSlot and DestructingSlot
 * return the two lifetime pointers whenever the base class reads them. Any field whose installer
 * has not run stays IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PreviewLineDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PreviewLineDrawPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Five property-change pointers, one for each property of the line, plus the construction
        /// and destruction hooks.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr endPointChangedCallback_;
        internal static IntPtr startPointChangedCallback_;
        internal static IntPtr strokeChangedCallback_;
        internal static IntPtr strokeThicknessChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        /// <summary>
        /// Reads the static field on each access, so the pointer installed most recently is the one
        /// the base class gets.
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
    partial class PreviewLineDrawPresentationModelLink
    {
        /// <summary>
        /// Each installer stores the pointer unchanged, with no check. Installing with null clears
        /// that slot.
        /// </summary>
        private static unsafe void install_constructionhandler_(void* callback)
        {
            galnenia.view_model.PreviewLineDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_destructionhandler_(void* callback)
        {
            galnenia.view_model.PreviewLineDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_endpointchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewLineDrawPresentationModel.endPointChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_startpointchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewLineDrawPresentationModel.startPointChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_strokechangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewLineDrawPresentationModel.strokeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_strokethicknesschangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewLineDrawPresentationModel.strokeThicknessChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_zindexchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewLineDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
