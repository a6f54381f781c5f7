using System;
using System.Collections.Generic;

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

        private bool isShow_;
        private PointDoublePresentationModel showPosition_gunit_;
        private List<MenuItemPresentationModel> menuList_ = new List<MenuItemPresentationModel>();

        public bool IsShow
        {
            get { return isShow_; }
            set { Set(ref isShow_, value, isShowChangedCallback_); }
        }

        public PointDoublePresentationModel ShowPosition_gunit
        {
            get { return showPosition_gunit_; }
            set { Set(ref showPosition_gunit_, value, showPosition_gunitChangedCallback_); }
        }

        public List<MenuItemPresentationModel> MenuList
        {
            get { return menuList_; }
            set { Set(ref menuList_, value, menuListChangedCallback_); }
        }

        /// <summary>
        /// The menu owns the point it is shown at, announced through its Constructed callback.
        /// </summary>
        public RightClickMenuPresentationModel()
        {
            showPosition_gunit_ = Construct(new PointDoublePresentationModel());
        }

        /// <summary>
        /// A menu item was chosen (its Type): the menu closes and the item's command runs (make,
        /// delete, copy, rotate, order, align or arrange slots), the main window's.
        /// </summary>
        public void SelectMenu(int type)
        {
            IsShow = false;
            Run(type);
        }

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
