/*
 * Stores the native pointers for the information area: the construction and destruction hooks and
 * one change hook for each of its two items. The link's private installers write each void* into
 * the static field of the same name, so all instances share the pointers and a later install
 * replaces an earlier one. The two slot properties read the fields whenever they are accessed.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PreviewInformationAreaPresentationModel : ViewPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        /// <summary>
        /// Fires only when LeftContentItem itself is replaced. Show changes only the item's Content
        /// and IsVisibility, and those go through the item's own hooks instead.
        /// </summary>
        internal static IntPtr leftContentItemChangedCallback_;
        internal static IntPtr rightContentItemChangedCallback_;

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

namespace GALNENIA.ViewModel.Areas
{
    partial class PreviewInformationAreaPresentationModelLink
    {
        /// <summary>
        /// Each installer stores the pointer unchanged, with no check, so a null pointer leaves
        /// IntPtr.Zero in the field.
        /// </summary>
        private static unsafe void install_constructionhandler_(void* callback)
        {
            galnenia.view_model.PreviewInformationAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_destructionhandler_(void* callback)
        {
            galnenia.view_model.PreviewInformationAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_leftcontentitemchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewInformationAreaPresentationModel.leftContentItemChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_rightcontentitemchangedhandler_(void* callback)
        {
            galnenia.view_model.PreviewInformationAreaPresentationModel.rightContentItemChangedCallback_ = (IntPtr)callback;
        }
    }
}
