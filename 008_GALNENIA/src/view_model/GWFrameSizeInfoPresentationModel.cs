/*
 * Declares the five static pointer slots of the frame-size entry's presentation model and the
 * private link installers that fill them. DisplayName, IsSeparator and Name pass their slots to
 * Set, while Size_100mm and IsUser are auto-properties with no slot. The constructed and
 * destructing slots reach the base ObjectPresentationModel through the two slot overrides.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.GWFrameSizeInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class GWFrameSizeInfoPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These are static, so every entry shares the same pointers, and a later install replaces
        /// them for all entries.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayNameChangedCallback_;
        internal static IntPtr isSeparatorChangedCallback_;
        internal static IntPtr nameChangedCallback_;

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
    partial class GWFrameSizeInfoPresentationModelLink
    {
        private static unsafe void ManagedPModelInstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Each installer stores one void* unchanged as an IntPtr; a null pointer leaves the slot
        /// at IntPtr.Zero.
        /// </summary>
        private static unsafe void ManagedPModelInstallDisplayNameChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeInfoPresentationModel.displayNameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallIsSeparatorChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeInfoPresentationModel.isSeparatorChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
