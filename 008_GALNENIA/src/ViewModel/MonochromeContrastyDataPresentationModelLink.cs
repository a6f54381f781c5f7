/*
 * Gives WPF binding access to the Id and Name of a native-backed
 * MonochromeContrastyDataPresentationModel, forwarding every access to the model held by the base
 * class. Four static Install methods hand native code a function pointer for a managed callback.
 * Each callback is also kept in a static field, because the pointer stays usable only while its
 * delegate lives.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public class MonochromeContrastyDataPresentationModelLink : ObjectPresentationModelLink
    {
        public MonochromeContrastyDataPresentationModelLink(nint presentationModel) : base(presentationModel) { }

        /// <summary>
        /// One slot per event kind, shared across every instance of this link; each slot changes
        /// only when its Install method runs again.
        /// </summary>
        private static CallbackDelegate? constructedDelegate_ = null;
        private static CallbackDelegate? destructingDelegate_ = null;
        private static CallbackDelegate? idChangedDelegate_ = null;
        private static CallbackDelegate? nameChangedDelegate_ = null;

        /// <summary>
        /// The steps are: store the delegate, convert it with
        /// Marshal.GetFunctionPointerForDelegate, then pass the raw pointer to the native
        /// installer. Storing first roots the delegate before native code can call it.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MonochromeContrastyDataPresentationModelLink_InstallConstructedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MonochromeContrastyDataPresentationModelLink_InstallDestructingDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIdChangedDelegate(CallbackDelegate @delegate)
        {
            idChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MonochromeContrastyDataPresentationModelLink_InstallIdChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MonochromeContrastyDataPresentationModelLink_InstallNameChangedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// Looked up through ModelAs each time; it is private, so callers go through Id and Name.
        /// </summary>
        private galnenia.view_model.MonochromeContrastyDataPresentationModel MonochromeContrastyDataModel
        {
            get { return ModelAs<galnenia.view_model.MonochromeContrastyDataPresentationModel>(); }
        }

        /// <summary>
        /// Get and set map one-to-one onto the model's Id, with no range check here.
        /// </summary>
        public int Id
        {
            get { return MonochromeContrastyDataModel.Id; }
            set { MonochromeContrastyDataModel.Id = value; }
        }

        public string Name
        {
            get { return MonochromeContrastyDataModel.Name; }
            set { MonochromeContrastyDataModel.Name = value; }
        }
    }
}
