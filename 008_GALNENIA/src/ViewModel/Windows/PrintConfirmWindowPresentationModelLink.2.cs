using System;
using System.Runtime.InteropServices;
using Cosmos.Windows.ObjectModel;
using NativePresentationModel = System.IntPtr;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native print confirmation window model to managed code. The callbacks are static
    /// and shared by all instances.
    /// </summary>
    public class PrintConfirmWindowPresentationModelLink : WindowPresentationModelLink
    {
        public PrintConfirmWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// These fields root the delegates whose pointers native code calls. Dropping one lets the
        /// GC reclaim a delegate that native code may still invoke.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate printInfoItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rollPaperWarningMessageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate crpWarningMessageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isNotShowPrintConfirmWindowChangedDelegate_;

        /// <summary>
        /// The delegate is rooted before its pointer is handed over, so the first native callback
        /// finds it alive. Another install replaces the callback for the whole class. If null is
        /// passed, the field is cleared and GetFunctionPointerForDelegate throws before native code
        /// is updated.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrintConfirmWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrintConfirmWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallPrintInfoItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            printInfoItemsChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrintConfirmWindowPresentationModelLink__set_PrintInfoItemsChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallRollPaperWarningMessageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            rollPaperWarningMessageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrintConfirmWindowPresentationModelLink__set_RollPaperWarningMessageChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCrpWarningMessageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            crpWarningMessageChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrintConfirmWindowPresentationModelLink__set_CrpWarningMessageChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Same store-then-register order as the other installers.
        /// </summary>
        public static unsafe void InstallIsNotShowPrintConfirmWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isNotShowPrintConfirmWindowChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrintConfirmWindowPresentationModelLink__set_IsNotShowPrintConfirmWindowChangedDelegate(delegatePointer.ToPointer());
        }
    }
}
