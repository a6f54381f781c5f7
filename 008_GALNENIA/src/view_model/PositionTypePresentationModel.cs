/*
 * Keeps the four callback pointers of this model in static fields, one per slot, so each install
 * reaches every instance at once. The Module1 install methods each cast a void pointer to IntPtr
 * and store it in one matching field, overwriting what a previous install left there. The base
 * class reaches the constructed and destructing slots through the two overridden properties, and
 * the Id and Name setters in the class's other part read the remaining two. Until its install
 * method runs, a slot holds IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PositionTypePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PositionTypePresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr idChangedCallback_;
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
    internal static partial class Module1
    {
        internal static unsafe void PositionTypePresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.PositionTypePresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PositionTypePresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.PositionTypePresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PositionTypePresentationModelLink_InstallIdChangedDelegate(void* callback)
        {
            galnenia.view_model.PositionTypePresentationModel.idChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PositionTypePresentationModelLink_InstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.PositionTypePresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
