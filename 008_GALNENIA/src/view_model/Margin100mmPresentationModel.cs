using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Margin100mmPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class Margin100mmPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr bottomChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr leftChangedCallback_;
        internal static IntPtr rightChangedCallback_;
        internal static IntPtr topChangedCallback_;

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
    internal static partial class Margin100mmPresentationModelLinkNative
    {
        internal static unsafe void installBottomChangedDelegate(void* callback)
        {
            galnenia.view_model.Margin100mmPresentationModel.bottomChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installConstructedDelegate(void* callback)
        {
            galnenia.view_model.Margin100mmPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installDestructingDelegate(void* callback)
        {
            galnenia.view_model.Margin100mmPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.Margin100mmPresentationModel.leftChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installRightChangedDelegate(void* callback)
        {
            galnenia.view_model.Margin100mmPresentationModel.rightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installTopChangedDelegate(void* callback)
        {
            galnenia.view_model.Margin100mmPresentationModel.topChangedCallback_ = (IntPtr)callback;
        }
    }
}
