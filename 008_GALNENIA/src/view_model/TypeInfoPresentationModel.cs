/*
 * Holds a Name whose changes go out through a native callback, plus the three static pointers that
 * TypeInfoPresentationModelLink's private installers write. Setting Name goes through Set with
 * nameChangedCallback_, and ConstructedSlot and DestructingSlot give the base class this type's
 * own pointers.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.TypeInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class TypeInfoPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These fields are static and shared by every instance; each installer overwrites one of
        /// them.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr nameChangedCallback_;

        private string name_;

        public string Name
        {
            get { return name_; }
            // Assigning null is passed to Set like any other value.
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
    partial class TypeInfoPresentationModelLink
    {
        /// <summary>
        /// Each installer stores the pointer it receives as an IntPtr in the matching static field.
        /// </summary>
        private static unsafe void TypeInfoPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.TypeInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void TypeInfoPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.TypeInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void TypeInfoPresentationModelLink_InstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.TypeInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
