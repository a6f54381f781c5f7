using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MarginAlignmentPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MarginAlignmentPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr idChangedCallback_;
        internal static IntPtr isEnableChangeImageRectLeftChangedCallback_;
        internal static IntPtr isEnableChangeImageRectTopChangedCallback_;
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
        internal static unsafe void gbg(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void gbh(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void gbi(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.idChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void gbj(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void gbk(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.isEnableChangeImageRectLeftChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void gbl(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.isEnableChangeImageRectTopChangedCallback_ = (IntPtr)callback;
        }
    }
}
