using System;
using System.Runtime.InteropServices;
using Cosmos.Windows.ObjectModel;
using NativePresentationModel = System.IntPtr;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native printer removal window model to managed code, with static callbacks shared
    /// by every instance.
    /// </summary>
    public class PrinterRemoveWindowPresentationModelLink : WindowPresentationModelLink
    {
        public PrinterRemoveWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// A static root for each delegate keeps the function pointer held by native code valid.
        /// Without it, the GC could free the delegate behind native code's back.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate printersChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate canDeleteChangedDelegate_;

        /// <summary>
        /// Assign first, then publish the pointer, so the delegate is never reachable only from
        /// native code. Re-installing replaces the previous callback, and null throws after
        /// clearing the field.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterRemoveWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterRemoveWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallPrintersChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            printersChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterRemoveWindowPresentationModelLink__set_PrintersChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Same rooting and install order as the installers above.
        /// </summary>
        public static unsafe void InstallCanDeleteChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            canDeleteChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterRemoveWindowPresentationModelLink__set_CanDeleteChangedDelegate(delegatePointer.ToPointer());
        }
    }
}
