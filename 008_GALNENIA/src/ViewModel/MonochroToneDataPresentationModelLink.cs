/*
 * Exposes the Id and Name of a native-backed MonochroToneDataPresentationModel to WPF binding,
 * passing every read and write straight through to the model obtained from the base class. The
 * static Install methods register one managed callback per event kind with native code. Each
 * delegate is kept in a static field so that the function pointer handed over stays valid.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public class MonochroToneDataPresentationModelLink : ObjectPresentationModelLink
    {
        public MonochroToneDataPresentationModelLink(nint presentationModel) : base(presentationModel) { }

        /// <summary>
        /// Shared by all instances; each field keeps alive the delegate whose function pointer
        /// native code holds.
        /// </summary>
        private static CallbackDelegate? constructedDelegate_ = null;
        private static CallbackDelegate? destructingDelegate_ = null;
        private static CallbackDelegate? idChangedDelegate_ = null;
        private static CallbackDelegate? nameChangedDelegate_ = null;

        /// <summary>
        /// The delegate is stored first and its pointer registered second, so it is reachable
        /// before native code can invoke it. A second call replaces the registration.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MonochroToneDataPresentationModelLink_InstallConstructedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MonochroToneDataPresentationModelLink_InstallDestructingDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIdChangedDelegate(CallbackDelegate @delegate)
        {
            idChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MonochroToneDataPresentationModelLink_InstallIdChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MonochroToneDataPresentationModelLink_InstallNameChangedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// Fetched through ModelAs on each access.
        /// </summary>
        private galnenia.view_model.MonochroToneDataPresentationModel MonochroToneDataModel
        {
            get { return ModelAs<galnenia.view_model.MonochroToneDataPresentationModel>(); }
        }

        public int Id
        {
            get { return MonochroToneDataModel.Id; }
            set { MonochroToneDataModel.Id = value; }
        }

        /// <summary>
        /// Values pass straight through, with no conversion or validation in this wrapper.
        /// </summary>
        public string Name
        {
            get { return MonochroToneDataModel.Name; }
            set { MonochroToneDataModel.Name = value; }
        }
    }
}
