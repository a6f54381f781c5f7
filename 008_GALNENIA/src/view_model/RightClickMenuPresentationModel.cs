using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.RightClickMenuPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RightClickMenuPresentationModel : VisualPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isShowChangedCallback_;
        internal static IntPtr menuListChangedCallback_;
        internal static IntPtr showPosition_gunitChangedCallback_;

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
    internal static partial class RightClickMenuPresentationModelLinkNative
    {
        internal static unsafe void installConstructedDelegate(void* callback)
        {
            galnenia.view_model.RightClickMenuPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installDestructingDelegate(void* callback)
        {
            galnenia.view_model.RightClickMenuPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installIsShowChangedDelegate(void* callback)
        {
            galnenia.view_model.RightClickMenuPresentationModel.isShowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installMenuListChangedDelegate(void* callback)
        {
            galnenia.view_model.RightClickMenuPresentationModel.menuListChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installShowPosition_gunitChangedDelegate(void* callback)
        {
            galnenia.view_model.RightClickMenuPresentationModel.showPosition_gunitChangedCallback_ = (IntPtr)callback;
        }
    }
}
