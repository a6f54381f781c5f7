using System;
using System.Runtime.InteropServices;
using Cosmos.Windows.ObjectModel;
using NativePresentationModel = System.IntPtr;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native printer search window model to managed code. It registers static callbacks
    /// for search results, search state and type, the IP input window, and whether registering or
    /// searching is enabled.
    /// </summary>
    public class PrinterSearchWindowPresentationModelLink : WindowPresentationModelLink
    {
        public PrinterSearchWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Native code holds only raw function pointers. These static fields are what keep the
        /// matching delegates alive. Removing a field makes its callback collectable, and a later
        /// native notification would then call freed code.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate searchedPrinterItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isSearchingChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentSearchTypeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate printerIPInputWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate searchTypesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isRegisterPrinterEnableChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isSearchPrinterEnableChangedDelegate_;

        /// <summary>
        /// The order matters. Storing the delegate first means it is rooted before native code can
        /// call the pointer. Because the field is static, installing again replaces the callback
        /// for every instance, and the old delegate becomes collectable. A null delegate clears the
        /// field and then throws, and the native side keeps its previous pointer.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallSearchedPrinterItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            searchedPrinterItemsChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_SearchedPrinterItemsChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsSearchingChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isSearchingChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_IsSearchingChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCurrentSearchTypeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentSearchTypeChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_CurrentSearchTypeChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// This callback reports changes to the IP input window value and is registered like the
        /// others.
        /// </summary>
        public static unsafe void InstallPrinterIPInputWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            printerIPInputWindowChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_PrinterIPInputWindowChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallSearchTypesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            searchTypesChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_SearchTypesChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsRegisterPrinterEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isRegisterPrinterEnableChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_IsRegisterPrinterEnableChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Last installer; it uses the same store-then-register order.
        /// </summary>
        public static unsafe void InstallIsSearchPrinterEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isSearchPrinterEnableChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.PrinterSearchWindowPresentationModelLink__set_IsSearchPrinterEnableChangedDelegate(delegatePointer.ToPointer());
        }
    }
}
