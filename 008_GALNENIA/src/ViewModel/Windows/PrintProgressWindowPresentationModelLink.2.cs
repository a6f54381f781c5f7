/*
 * Keeps the print-progress window's native callbacks alive and registers their function pointers.
 * Each of the eight static installers stores its delegate in its own static field, turns it into a
 * raw pointer, and passes that pointer to one Module1 entry point, ips through ipz. An instance
 * carries nothing beyond the handle it passes to the base constructor.
 */
namespace GALNENIA.ViewModel.Windows
{
    public class PrintProgressWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// Static and shared across instances. This field is the managed reference that keeps the
        /// delegate from being collected once its pointer has gone to native code.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate currentPageNumberChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate maxPageNumberChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate currentPrintProgressValueChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate copiesNumberChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate copiesVisibilityChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate crpMessageVisibilityChangedDelegate_ = null;

        public PrintProgressWindowPresentationModelLink(System.IntPtr presentationModel) :
            base(presentationModel)
        {
        }

        /// <summary>
        /// Assigns the field before GetFunctionPointerForDelegate, so the delegate is rooted before
        /// native code sees its address. A null argument leaves the field null and throws before
        /// Module1.ips runs.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ips(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipt(ptr.ToPointer());
        }

        public static unsafe void InstallCurrentPageNumberChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentPageNumberChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipu(ptr.ToPointer());
        }

        public static unsafe void InstallMaxPageNumberChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxPageNumberChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipv(ptr.ToPointer());
        }

        /// <summary>
        /// Paired with Module1.ipw. A later call overwrites this field, so the class holds only the
        /// newest progress-value callback.
        /// </summary>
        public static unsafe void InstallCurrentPrintProgressValueChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentPrintProgressValueChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipw(ptr.ToPointer());
        }

        public static unsafe void InstallCopiesNumberChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            copiesNumberChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipx(ptr.ToPointer());
        }

        public static unsafe void InstallCopiesVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            copiesVisibilityChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipy(ptr.ToPointer());
        }

        /// <summary>
        /// Same store-then-register sequence as the other installers, ending with Module1.ipz.
        /// </summary>
        public static unsafe void InstallCrpMessageVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            crpMessageVisibilityChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipz(ptr.ToPointer());
        }

    }
}
