/*
 * Registers the native callbacks of the printer-IP input window. Each of the ten static installers
 * writes its delegate into a matching static field. It then passes the pointer from
 * Marshal.GetFunctionPointerForDelegate to a Module1 entry point named after the installer. The
 * static field keeps the delegate from being garbage-collected while native code holds the raw
 * pointer, because that pointer does not count as a reference. The constructor only forwards the
 * native model handle to the base, and all instances share the static fields.
 */
namespace GALNENIA.ViewModel.Windows
{
    public partial class PrinterIPInputWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// One static slot per callback kind, null until installed. Overwriting a slot drops this
        /// class's reference to the delegate that was there before.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isIpV4AddressChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isIpV6AddressChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate ipV4AddressFirstChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate ipV4AddressSecondChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate ipV4AddressThirdChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate ipV4AddressFourthChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate ipV6AddressChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isSuitableIPChangedDelegate_ = null;

        /// <summary>
        /// Hands the native model handle to the base and does nothing else.
        /// </summary>
        public PrinterIPInputWindowPresentationModelLink(System.IntPtr presentationModel) :
            base(presentationModel)
        {
        }

        /// <summary>
        /// Order matters: the field is set before the pointer is created and registered, so the
        /// delegate is rooted by the time native code can call it. A null delegate clears the
        /// field, and GetFunctionPointerForDelegate then throws ArgumentNullException before the
        /// Module1 call.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer converts the IntPtr to void* for the Module1 entry point, which is why the
            // method is unsafe.
            Module1.PrinterIPInputWindowPresentationModelLink_InstallConstructedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallDestructingDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallIsIpV4AddressChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isIpV4AddressChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallIsIpV4AddressChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallIsIpV6AddressChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isIpV6AddressChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallIsIpV6AddressChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Each of the four IPv4 parts has its own field and installer, first through fourth.
        /// Installing one leaves the other three untouched.
        /// </summary>
        public static unsafe void InstallIpV4AddressFirstChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            ipV4AddressFirstChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallIpV4AddressFirstChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallIpV4AddressSecondChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            ipV4AddressSecondChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallIpV4AddressSecondChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallIpV4AddressThirdChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            ipV4AddressThirdChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallIpV4AddressThirdChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallIpV4AddressFourthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            ipV4AddressFourthChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallIpV4AddressFourthChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallIpV6AddressChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            ipV6AddressChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallIpV6AddressChangedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// Final installer, same sequence. Its field is separate from every other callback's, so
        /// replacing it affects only this callback.
        /// </summary>
        public static unsafe void InstallIsSuitableIPChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isSuitableIPChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PrinterIPInputWindowPresentationModelLink_InstallIsSuitableIPChangedDelegate(ptr.ToPointer());
        }
    }
}
