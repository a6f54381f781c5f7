/*
 * Holds a menu controller's display area as a RectDoublePresentationModel, along with a left-click
 * PreviewFloatingMenuPresentationModel and a RightClickMenuPresentationModel. The constructor
 * creates all three with Construct and writes them through their setters. It derives from
 * VisualPresentationModel but still overrides ConstructedSlot and DestructingSlot to return its
 * own static slots. The five slots are filled by private installers in
 * MenuControllerPresentationModelLink, each overwriting one slot with the incoming pointer.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MenuControllerPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MenuControllerPresentationModel : VisualPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayArea_gunitChangedCallback_;
        internal static IntPtr leftClickMenuChangedCallback_;
        internal static IntPtr rightClickMenuChangedCallback_;

        /// <summary>
        /// The display area and both menus are whole child objects: swapping one out goes through
        /// its setter, while edits inside one do not.
        /// </summary>
        private RectDoublePresentationModel displayArea_gunit_;
        private PreviewFloatingMenuPresentationModel leftClickMenu_;
        private RightClickMenuPresentationModel rightClickMenu_;

        public MenuControllerPresentationModel()
        {
            // Creates DisplayArea_gunit first, then LeftClickMenu, then RightClickMenu; each write
            // passes whatever slot is installed at that moment.
            DisplayArea_gunit = Construct(new RectDoublePresentationModel());
            LeftClickMenu = Construct(new PreviewFloatingMenuPresentationModel());
            RightClickMenu = Construct(new RightClickMenuPresentationModel());
        }

        public RectDoublePresentationModel DisplayArea_gunit
        {
            get { return displayArea_gunit_; }
            set { Set(ref displayArea_gunit_, value, displayArea_gunitChangedCallback_); }
        }

        public PreviewFloatingMenuPresentationModel LeftClickMenu
        {
            get { return leftClickMenu_; }
            // The two menus are of different types and have separate slots, so a left-click change
            // never passes rightClickMenuChangedCallback_.
            set { Set(ref leftClickMenu_, value, leftClickMenuChangedCallback_); }
        }

        public RightClickMenuPresentationModel RightClickMenu
        {
            get { return rightClickMenu_; }
            set { Set(ref rightClickMenu_, value, rightClickMenuChangedCallback_); }
        }

        protected override IntPtr ConstructedSlot
        {
            // A static slot shared by every controller instance.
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
    partial class MenuControllerPresentationModelLink
    {
        /// <summary>
        /// Callable only inside the link class; installing again replaces the pointer for all
        /// controllers.
        /// </summary>
        private static unsafe void install_constructionhandler_(void* callback)
        {
            galnenia.view_model.MenuControllerPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_destructionhandler_(void* callback)
        {
            galnenia.view_model.MenuControllerPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_displayarea_gunitchangedhandler_(void* callback)
        {
            galnenia.view_model.MenuControllerPresentationModel.displayArea_gunitChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_leftclickmenuchangedhandler_(void* callback)
        {
            galnenia.view_model.MenuControllerPresentationModel.leftClickMenuChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_rightclickmenuchangedhandler_(void* callback)
        {
            galnenia.view_model.MenuControllerPresentationModel.rightClickMenuChangedCallback_ = (IntPtr)callback;
        }
    }
}
