/*
 * Connects a progress-window presentation model to managed code in two ways. Static Install
 * methods root each callback delegate in a static field and register its unmanaged function
 * pointer with the matching registration function. Instance members forward Message, IsCanceled
 * and Cancel to the model obtained through ModelAs.
 */
using System.Runtime.InteropServices;
using System.Windows;
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    public partial class ProgressWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// These static fields keep the four callbacks alive so that their function pointers stay
        /// valid. Each field is replaced by a later call to its Install method.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate messageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isCanceledChangedDelegate_;

        public ProgressWindowPresentationModelLink(nint presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            constructedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate
                >(@delegate);

            ProgressWindowPresentationModelLink_InstallConstructedDelegate(i.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            destructingDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate
                >(@delegate);

            ProgressWindowPresentationModelLink_InstallDestructingDelegate(i.ToPointer());
        }

        public static unsafe void InstallMessageChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            messageChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate
                >(@delegate);

            ProgressWindowPresentationModelLink_InstallMessageChangedDelegate(i.ToPointer());
        }

        public static unsafe void InstallIsCanceledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isCanceledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate
                >(@delegate);

            ProgressWindowPresentationModelLink_InstallIsCanceledChangedDelegate(i.ToPointer());
        }

        /// <summary>
        /// ModelAs is called on every access rather than cached here, so each use of Message,
        /// IsCanceled or Cancel fetches the model again.
        /// </summary>
        private ProgressWindowPresentationModel ProgressWindowModel
        {
            get { return ModelAs<ProgressWindowPresentationModel>(); }
        }

        /// <summary>
        /// Both accessors pass straight through to the model, and this class stores no copy of the
        /// text.
        /// </summary>
        public string Message
        {
            get { return ProgressWindowModel.Message; }
            set { ProgressWindowModel.Message = value; }
        }

        public bool IsCanceled
        {
            get { return ProgressWindowModel.IsCanceled; }
            set { ProgressWindowModel.IsCanceled = value; }
        }

        /// <summary>
        /// Only delegates to the model's Cancel method; this class keeps no cancel state of its
        /// own.
        /// </summary>
        public void Cancel()
        {
            ProgressWindowModel.Cancel();
        }
    }
}
