/*
 * Keeps this model's callback pointers in static fields, so every instance of the class shares
 * whatever was installed last. The four methods of PointPresentationModelLinkNative each turn a
 * void pointer into an IntPtr and write it into one matching field, replacing any earlier value.
 * ConstructedSlot and DestructingSlot hand two of the slots to the base class, and the X and Y
 * setters in the other part of the class read the other two. A slot that was never installed stays
 * IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PointPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PointPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr xChangedCallback_;
        internal static IntPtr yChangedCallback_;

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
    internal static partial class PointPresentationModelLinkNative
    {
        internal static unsafe void installConstructedDelegate(void* callback)
        {
            galnenia.view_model.PointPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installDestructingDelegate(void* callback)
        {
            galnenia.view_model.PointPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installXChangedDelegate(void* callback)
        {
            galnenia.view_model.PointPresentationModel.xChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installYChangedDelegate(void* callback)
        {
            galnenia.view_model.PointPresentationModel.yChangedCallback_ = (IntPtr)callback;
        }
    }
}
