/*
 * Holds the constructor and callback registration for a menu-controller link built on
 * VisualPresentationModelLink. Its five Install methods pass function pointers to native exports
 * declared with DllImport, not to managed model fields. Each one roots its delegate in a static
 * field before getting its pointer, because native code holds that pointer where the garbage
 * collector cannot see it.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows;
    using galnenia.view_model;

    public unsafe partial class MenuControllerPresentationModelLink : VisualPresentationModelLink
    {
        /// <summary>
        /// The model pointer is handed to the VisualPresentationModelLink constructor unchanged.
        /// </summary>
        public MenuControllerPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// A repeat call replaces the delegate in constructedDelegate_ and passes the new pointer
        /// to native code. Whether the native side replaces the previous pointer is decided there.
        /// </summary>
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                // Native code keeps only the raw pointer, so this static field is the only thing
                // stopping the garbage collector from reclaiming the delegate.
                constructedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_MenuControllerPresentationModel_install_constructed_delegate_(Ptr);
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                destructingDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_MenuControllerPresentationModel_install_destructing_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the display area callback. The left-click and right-click menu callbacks below
        /// are installed separately, each through its own native export.
        /// </summary>
        public static void InstallDisplayArea_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                displayArea_gunitChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_MenuControllerPresentationModel_install_displayArea_gunitChanged_delegate_(Ptr);
            }
        }
        public static void InstallLeftClickMenuChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                leftClickMenuChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_MenuControllerPresentationModel_install_leftClickMenuChanged_delegate_(Ptr);
            }
        }
        public static void InstallRightClickMenuChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                rightClickMenuChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_MenuControllerPresentationModel_install_rightClickMenuChanged_delegate_(Ptr);
            }
        }

        /// <summary>
        /// Declared with CallingConvention.Cdecl, so the caller cleans the stack. The native export
        /// must use cdecl too, or a 32-bit process is left with an unbalanced stack after the call.
        /// </summary>
        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_MenuControllerPresentationModel_install_constructed_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_MenuControllerPresentationModel_install_destructing_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_MenuControllerPresentationModel_install_displayArea_gunitChanged_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_MenuControllerPresentationModel_install_leftClickMenuChanged_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_MenuControllerPresentationModel_install_rightClickMenuChanged_delegate_(void* A_0);

        /// <summary>
        /// Five static fields matching the five Install methods. Each keeps its delegate reachable
        /// while native code may call it.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate displayArea_gunitChangedDelegate_;
        private static CallbackDelegate leftClickMenuChangedDelegate_;
        private static CallbackDelegate rightClickMenuChangedDelegate_;
    }
}
