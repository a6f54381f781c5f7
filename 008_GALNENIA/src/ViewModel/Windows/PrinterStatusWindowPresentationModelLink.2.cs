/*
 * Keeps the printer-status window's six native callbacks alive and registers them. Each static
 * installer stores its delegate in a static field first. It then passes the pointer from
 * Marshal.GetFunctionPointerForDelegate to its own Module1 entry point, ink through inp. An
 * instance only forwards the native model handle to the base constructor.
 */
namespace GALNENIA.ViewModel.Windows
{
    public class PrinterStatusWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// Static roots shared by every instance. Without them the delegates could be collected
        /// while native code still holds their pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate targetPrinterInfoChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isGettingDetailsChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate maxProgressValueChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate currentProgressValueChangedDelegate_ = null;

        public PrinterStatusWindowPresentationModelLink(System.IntPtr presentationModel) :
            base(presentationModel)
        {
        }

        /// <summary>
        /// Stores, then marshals, then registers with Module1.ink. A null argument clears the field
        /// and throws before ink is called.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ink(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.inl(ptr.ToPointer());
        }

        public static unsafe void InstallTargetPrinterInfoChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            targetPrinterInfoChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.inm(ptr.ToPointer());
        }

        public static unsafe void InstallIsGettingDetailsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isGettingDetailsChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.inn(ptr.ToPointer());
        }

        /// <summary>
        /// Paired with Module1.ino; the field and the entry point must stay matched.
        /// </summary>
        public static unsafe void InstallMaxProgressValueChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxProgressValueChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ino(ptr.ToPointer());
        }

        public static unsafe void InstallCurrentProgressValueChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentProgressValueChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.inp(ptr.ToPointer());
        }
    }
}
