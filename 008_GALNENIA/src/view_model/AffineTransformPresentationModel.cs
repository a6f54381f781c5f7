using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.AffineTransformPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class AffineTransformPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr m11ChangedCallback_;
        internal static IntPtr m12ChangedCallback_;
        internal static IntPtr m21ChangedCallback_;
        internal static IntPtr m22ChangedCallback_;
        internal static IntPtr offsetXChangedCallback_;
        internal static IntPtr offsetYChangedCallback_;
        internal static IntPtr rotateChangedCallback_;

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
        internal static unsafe void elr(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void els(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void elt(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.m11ChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void elu(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.m12ChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void elv(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.m21ChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void elw(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.m22ChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void elx(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.offsetXChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ely(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.offsetYChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void elz(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.rotateChangedCallback_ = (IntPtr)callback;
        }
    }
}
