using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MenuItemPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MenuItemPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr childrenChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isEnabledChangedCallback_;
        internal static IntPtr isVisibilityChangedCallback_;
        internal static IntPtr typeChangedCallback_;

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
    internal static partial class NativeMethods
    {
        internal static unsafe void MenuItemPresentationModelLink_InstallChildrenChangedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.childrenChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallIsEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.isEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallIsVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.isVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.typeChangedCallback_ = (IntPtr)callback;
        }
    }
}
