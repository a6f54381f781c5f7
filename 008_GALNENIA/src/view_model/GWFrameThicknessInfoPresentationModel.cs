/*
 * Holds the thickness entry model's four native callback pointers in static fields, filled by the
 * link's installers, so all entries share one pointer per event. The setters of DisplayName and
 * IsCustom pass their fields to Set, and the two overrides give the base class the construct and
 * destruct pointers.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.GWFrameThicknessInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class GWFrameThicknessInfoPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayNameChangedCallback_;
        /// <summary>
        /// IsCustom's setter passes this field.
        /// </summary>
        internal static IntPtr isCustomChangedCallback_;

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
    partial class GWFrameThicknessInfoPresentationModelLink
    {
        /// <summary>
        /// Stores the pointer as handed over; a later call replaces it for every entry at once.
        /// </summary>
        private static unsafe void ManagedPModelInstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameThicknessInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.GWFrameThicknessInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallDisplayNameChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameThicknessInfoPresentationModel.displayNameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallIsCustomChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameThicknessInfoPresentationModel.isCustomChangedCallback_ = (IntPtr)callback;
        }
    }
}
