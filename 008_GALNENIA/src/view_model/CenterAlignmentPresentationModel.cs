/*
 * Holds a center-alignment choice, an integer Id and a display Name, for the view. Each setter
 * hands its field and static callback slot to Set. The installers at the end are private static
 * members of CenterAlignmentPresentationModelLink, so only that class can call them to fill the
 * slots, which every instance shares.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.CenterAlignmentPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class CenterAlignmentPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr idChangedCallback_;
        internal static IntPtr nameChangedCallback_;

        /// <summary>
        /// Id and Name are set apart; changing one does not touch the other.
        /// </summary>
        private int id_;
        private string name_;

        public int Id
        {
            get { return id_; }
            set { Set(ref id_, value, idChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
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
    partial class CenterAlignmentPresentationModelLink
    {
        /// <summary>
        /// Stores the pointer as an IntPtr; a later call replaces it for every instance.
        /// </summary>
        private static unsafe void ManagedPModelInstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.CenterAlignmentPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.CenterAlignmentPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot of the Id setter; the next fills the one of Name.
        /// </summary>
        private static unsafe void ManagedPModelInstallIdChangedDelegate(void* callback)
        {
            galnenia.view_model.CenterAlignmentPresentationModel.idChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.CenterAlignmentPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
