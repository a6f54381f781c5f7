/*
 * Keeps the privacy-policy window's four native callbacks reachable in static fields. Each
 * installer passes the callback's function pointer to its own Module1 entry point, iqg through
 * iqj.
 */
namespace GALNENIA.ViewModel.Windows
{
    public class PrivacyPolicyWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// Static and shared across instances. The field is what stops the delegate being collected
        /// after its pointer goes to native code.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate titleChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate textChangedDelegate_ = null;

        public PrivacyPolicyWindowPresentationModelLink(System.IntPtr presentationModel) :
            base(presentationModel)
        {
        }

        /// <summary>
        /// Assigns the field before GetFunctionPointerForDelegate, so the delegate is rooted before
        /// Module1.iqg gets its address.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iqg(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iqh(ptr.ToPointer());
        }

        public static unsafe void InstallTitleChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            titleChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iqi(ptr.ToPointer());
        }

        public static unsafe void InstallTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            textChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iqj(ptr.ToPointer());
        }
    }
}
