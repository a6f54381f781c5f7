using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Length100mmPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class Length100mmPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr textChangedCallback_;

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
    partial class Length100mmPresentationModelLink
    {
        private static unsafe void ManagedPModelInstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.Length100mmPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.Length100mmPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallTextChangedDelegate(void* callback)
        {
            galnenia.view_model.Length100mmPresentationModel.textChangedCallback_ = (IntPtr)callback;
        }
    }
}
