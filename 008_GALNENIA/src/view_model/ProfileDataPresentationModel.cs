/*
 * Declares the profile data model, whose only property is DisplayName, and holds its three native
 * callback pointers in static slots. The installers live in the link class's partial and, being
 * private, can be called only from that class's own code. Each casts the pointer it is given to
 * IntPtr and stores it.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ProfileDataPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ProfileDataPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayNameChangedCallback_;

        /// <summary>
        /// No constructor sets this, so DisplayName is null until the setter first runs, and that
        /// first assignment is the first to be handed to Set with the changed slot.
        /// </summary>
        private string displayName_;

        public string DisplayName
        {
            get { return displayName_; }
            set { Set(ref displayName_, value, displayNameChangedCallback_); }
        }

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
    partial class ProfileDataPresentationModelLink
    {
        /// <summary>
        /// A later call replaces the pointer for every instance at once.
        /// </summary>
        private static unsafe void ProfileDataPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ProfileDataPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ProfileDataPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ProfileDataPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void ProfileDataPresentationModelLink_InstallDisplayNameChangedDelegate(void* callback)
        {
            galnenia.view_model.ProfileDataPresentationModel.displayNameChangedCallback_ = (IntPtr)callback;
        }
    }
}
