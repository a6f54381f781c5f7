using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Size100mmPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class Size100mmPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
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
    partial class Size100mmPresentationModelLink
    {
        private static unsafe void galnenia_view_model_Size100mmPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.Size100mmPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_Size100mmPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.Size100mmPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_Size100mmPresentationModelLink_InstallHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.Size100mmPresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_Size100mmPresentationModelLink_InstallWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.Size100mmPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }
    }
}
