/*
 * Connects native menu-controller view models to their managed link objects and passes managed
 * callbacks down to native code. LinkFrom maps a native pointer back to its link through
 * ReferencesHandle. Each Install method keeps its CallbackDelegate in a static field and hands the
 * delegate's function pointer to the matching install_*handler_ routine. The handlers cover
 * construction, destruction, DisplayArea_gunit and the two click menus, with one stored delegate
 * per event for the whole class.
 */
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public partial class MenuControllerPresentationModelLink : VisualPresentationModelLink
    {
        #region static

        unsafe static MenuControllerPresentationModelLink()
        {   
        }

        /// <summary>
        /// Returns null for a null pointer. Otherwise it finds the link through the pointer that
        /// pmodel_member_ returns. The explicit cast throws InvalidCastException if GetSecond
        /// yields an object of another type, and it passes a null result through unchanged.
        /// </summary>
        unsafe public static MenuControllerPresentationModelLink LinkFrom(System.IntPtr presentationModel)
 {
     // The pointer is the model's GCHandle; its callback data leads back to the link.
     return LinkOf<MenuControllerPresentationModelLink>(presentationModel);
 }

        private static CallbackDelegate constructedDelegate_;
        unsafe public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The static field keeps the delegate reachable. A pointer from
            // GetFunctionPointerForDelegate does not keep it alive, so without this reference the
            // GC could collect the delegate while native code still holds the pointer.
            constructedDelegate_ = @delegate;
            // A null delegate throws ArgumentNullException here, after the field has already been
            // cleared.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_constructionhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate destructingDelegate_;
        unsafe public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_destructionhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate displayArea_gunitChangedDelegate_;
        unsafe public static void InstallDisplayArea_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            displayArea_gunitChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_displayarea_gunitchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate leftClickMenuChangedDelegate_;
        unsafe public static void InstallLeftClickMenuChangedDelegate(CallbackDelegate @delegate)
        {
            leftClickMenuChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_leftclickmenuchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate rightClickMenuChangedDelegate_;
        unsafe public static void InstallRightClickMenuChangedDelegate(CallbackDelegate @delegate)
        {
            rightClickMenuChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_rightclickmenuchangedhandler_(funcPtr.ToPointer());
        }

        #endregion // static

        #region method

        public MenuControllerPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {

        }

        #endregion // method

        private MenuControllerPresentationModel MenuControllerModel
        {
            get { return ModelAs<MenuControllerPresentationModel>(); }
        }

        public RectDoublePresentationModelLink DisplayArea_gunit
        {
            get { return LinkOf<RectDoublePresentationModelLink>(MenuControllerModel.DisplayArea_gunit); }
            set { MenuControllerModel.DisplayArea_gunit = ModelOf<RectDoublePresentationModel>(value); }
        }

        public PreviewFloatingMenuPresentationModelLink LeftClickMenu
        {
            get { return LinkOf<PreviewFloatingMenuPresentationModelLink>(MenuControllerModel.LeftClickMenu); }
        }

        public RightClickMenuPresentationModelLink RightClickMenu
        {
            get { return LinkOf<RightClickMenuPresentationModelLink>(MenuControllerModel.RightClickMenu); }
        }
    }
}
