/*
 * Wraps an input-bin view model so WPF can read and write its name, and registers three callbacks
 * that apply to the whole process: construction, destruction and name changes. Name reaches the
 * model through InputBinModel on every access. Each Install method keeps its delegate in a static
 * field and stores the delegate's function pointer in a static IntPtr field of
 * InputBinPresentationModel.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows;
    using galnenia.view_model;

    public unsafe class InputBinPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The model pointer goes straight to the base constructor. This class keeps no
        /// per-instance state of its own.
        /// </summary>
        public InputBinPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// The delegate is kept in constructedDelegate_ before its pointer is taken, so it stays
        /// rooted while the model can call it. A repeat call replaces both references.
        /// </summary>
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                constructedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_InputBinPresentationModel_install_constructed_delegate_(Ptr);
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                destructingDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_InputBinPresentationModel_install_destructing_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the name-changed callback. Its pointer lands in nameChangedCallback_ on the
        /// model, shared by all instances.
        /// </summary>
        public static void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                nameChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_InputBinPresentationModel_install_nameChanged_delegate_(Ptr);
            }
        }

        private static unsafe void galnenia_view_model_InputBinPresentationModel_install_constructed_delegate_(void* A_0)
        {
            galnenia.view_model.InputBinPresentationModel.constructedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_InputBinPresentationModel_install_destructing_delegate_(void* A_0)
        {
            galnenia.view_model.InputBinPresentationModel.destructingCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_InputBinPresentationModel_install_nameChanged_delegate_(void* A_0)
        {
            // Stores the raw pointer as IntPtr. Each install overwrites the previous value, so
            // only the latest registration is kept.
            galnenia.view_model.InputBinPresentationModel.nameChangedCallback_ = (IntPtr)A_0;
        }

        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate nameChangedDelegate_;

        /// <summary>
        /// Resolves the typed model through ModelAs on every access to Name.
        /// </summary>
        private InputBinPresentationModel InputBinModel
        {
            get { return ModelAs<InputBinPresentationModel>(); }
        }

        /// <summary>
        /// Both accessors resolve the model again through InputBinModel. The setter passes value on
        /// with no null or length check in this class, so whether a null or empty name is accepted
        /// is up to the model.
        /// </summary>
        public string Name
        {
            get { return InputBinModel.Name; }
            set { InputBinModel.Name = value; }
        }
    }
}
