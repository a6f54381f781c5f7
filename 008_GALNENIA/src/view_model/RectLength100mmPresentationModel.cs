using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.RectLength100mmPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RectLength100mmPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr leftChangedCallback_;
        internal static IntPtr topChangedCallback_;
        internal static IntPtr widthChangedCallback_;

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
    partial class RectLength100mmPresentationModelLink
    {
        private static unsafe void RectLength100mmPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.leftChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallTopChangedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.topChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }
    }
}
