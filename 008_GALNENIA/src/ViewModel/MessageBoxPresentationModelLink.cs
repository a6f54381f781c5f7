/*
 * Bridges native message-box requests to a WPF-side show routine. Initialize keeps the caller's
 * ShowDelegate and registers a delegate bound to Show as the native global show callback;
 * Terminate clears both fields.
 */
using System;
using System.Runtime.InteropServices;
using GALNENIA.ViewModel;
using System.Windows;

namespace GALNENIA.ViewModel
{
    public partial class MessageBoxPresentationModelLink
    {
        /// <summary>
        /// This is the native-facing signature: title and message arrive as raw char pointers, and
        /// the model's own enums are used instead of the WPF types in ShowDelegate.
        /// </summary>
        public unsafe delegate galnenia.view_model.MessageBox.Result PresentationModelShowDelegate(IntPtr visualPresentationModel, char* pTitle, char* pMessage, galnenia.view_model.MessageBox.Button button, galnenia.view_model.MessageBox.Image image, galnenia.view_model.MessageBox.Result defaultResult);
        public delegate MessageBoxResult ShowDelegate(nint wndHandle, string title, string message, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult);
        private static ShowDelegate showDelegate_ = null;
        private static PresentationModelShowDelegate presentationModelShowDelegate_ = null;
        public static unsafe void Initialize(ShowDelegate showDelegate)
        {
            showDelegate_ = showDelegate;
            // Held in a static field so that the pointer registered below stays callable.
            presentationModelShowDelegate_ = new PresentationModelShowDelegate(Show);
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<PresentationModelShowDelegate>(presentationModelShowDelegate_);
            NativeMethods.MessageBoxPresentationModelLink_SetGlobalShowDelegate(ptr.ToPointer());
        }
        public static void Terminate()
        {
            showDelegate_ = null;
            // Only the managed references are cleared here; no native call is made.
            presentationModelShowDelegate_ = null;
        }
    }
}
