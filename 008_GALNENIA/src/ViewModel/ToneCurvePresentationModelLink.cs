using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public partial class ToneCurvePresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate anchorsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate cursorChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate displayAnchorsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate displayCurveChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate eventHandledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate inputChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate movableDisplayAreaChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate outputChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate selectedAnchorIndexChangedDelegate_;

        /// <summary>A tone curve is made by its view model: the link makes its own model.</summary>
        public ToneCurvePresentationModelLink()
        {
            presentationModel_ = new galnenia.view_model.ToneCurvePresentationModel().Pointer;
        }

        public static unsafe void InstallAnchorsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            anchorsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallAnchorsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCursorChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            cursorChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallCursorChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDisplayAnchorsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            displayAnchorsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallDisplayAnchorsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDisplayCurveChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            displayCurveChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallDisplayCurveChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallEventHandledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            eventHandledChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallEventHandledChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallInputChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            inputChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallInputChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallMovableDisplayAreaChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            movableDisplayAreaChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallMovableDisplayAreaChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOutputChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            outputChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallOutputChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallSelectedAnchorIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            selectedAnchorIndexChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallSelectedAnchorIndexChangedDelegate(pointer.ToPointer());
        }
    }
}
