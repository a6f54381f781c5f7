/*
 * Registers managed callbacks with native code for an image edit window presentation model: its
 * construction, destruction, and changes to the affine transform, DisplayArea_gunit, ImageDraw_px,
 * auxiliary draws, mouse cursor type and IsEnableClear. Each of the eight install methods stores
 * its delegate in a static field, turns it into an unmanaged function pointer and passes that
 * pointer to its own UIControlBase setter. Static storage gives one delegate per event for every
 * instance, and the installs are independent of each other's order. The class derives from
 * WindowPresentationModelLink, and its constructor only forwards the native handle.
 */
using System;
using GALNENIA;
using CEEComponent;
using FENLEMEX.TransactionManager;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel.Windows
{
	/// <summary>
	/// Archttecture = Presentation Model Component
	/// </summary>
	/// <remarks>
	/// GWImageEditWindowPresentationModel
	/// </remarks>
	public class GWImageEditWindowPresentationModelLink : WindowPresentationModelLink
	{
        //**********ObjectPresentationModelLink
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        /// <summary>
        /// These six fields follow the two life-cycle ones; each is written only by the install
        /// method of the same name.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate affineTransformChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate displayArea_gunitChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate imageDraw_pxChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate auxiliaryDrawsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate mouseCursorTypeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isEnableClearChangedDelegate_;
        //****************************************

        public GWImageEditWindowPresentationModelLink(nint presentationModel) : base(presentationModel)
        {
        }

        //********install
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Storing first keeps the delegate referenced; the function pointer made next does not
            // by itself keep it from being collected.
            constructedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.GWImageEditWindowPresentationModel_SetConstructedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            // A null delegate makes this call throw after the field has been set to null.
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.GWImageEditWindowPresentationModel_SetDestructingCallback(ptr.ToPointer());
        }

        public static unsafe void InstallAffineTransformChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            affineTransformChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // The setter takes a raw void*, produced by ToPointer, which is why each install is
            // declared unsafe.
            UIControlBase.GWImageEditWindowPresentationModel_SetAffineTransformChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallDisplayArea_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            displayArea_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Calling this install a second time overwrites the stored delegate and hands the
            // native side a pointer to the new one.
            UIControlBase.GWImageEditWindowPresentationModel_SetDisplayArea_gunitChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallImageDraw_pxChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            imageDraw_pxChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.GWImageEditWindowPresentationModel_SetImageDraw_pxChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallAuxiliaryDrawsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            auxiliaryDrawsChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Auxiliary draws and image draw changes go through different setters, so one handler
            // for both must be installed through both methods.
            UIControlBase.GWImageEditWindowPresentationModel_SetAuxiliaryDrawsChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallMouseCursorTypeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            mouseCursorTypeChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.GWImageEditWindowPresentationModel_SetMouseCursorTypeChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallIsEnableClearChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isEnableClearChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Last of eight installs; a new window property would need its own static field and an
            // install following this store, convert and pass order.
            UIControlBase.GWImageEditWindowPresentationModel_SetIsEnableClearChangedCallback(ptr.ToPointer());
        }
        //******************************
    }
}
