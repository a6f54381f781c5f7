/*
 * Wraps a paper-size view model and registers nine callbacks that apply to the whole process, for
 * construction, destruction and seven value changes. Each Install method keeps its delegate in a
 * static field, converts it to a raw function pointer and passes that pointer to a native export
 * declared with DllImport. Because the pointer lives in native code, the static field is all that
 * keeps each delegate alive.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows;
    using galnenia.view_model;

    public unsafe class PaperSizeDataPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Forwards the model pointer to ObjectPresentationModelLink without change. This class
        /// declares no instance fields.
        /// </summary>
        public PaperSizeDataPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Roots the delegate, takes its function pointer and passes that pointer to native code.
        /// The order matters: the delegate must be rooted before native code can call it.
        /// </summary>
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                constructedDelegate_ = @delegate;
                // GetFunctionPointerForDelegate returns a thunk into managed code. It stays valid
                // only while constructedDelegate_ still refers to the delegate, so replacing that
                // field ends the old pointer's guarantee.
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_constructed_delegate_(Ptr);
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                destructingDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_destructing_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the id callback. The name and display name callbacks below are separate, so
        /// each can be installed on its own.
        /// </summary>
        public static void InstallIdChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                idChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_idChanged_delegate_(Ptr);
            }
        }
        public static void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                nameChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_nameChanged_delegate_(Ptr);
            }
        }
        public static void InstallDisplayNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                displayNameChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_displayNameChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the separator flag callback. Item type and custom flag changes have their own
        /// Install methods after it.
        /// </summary>
        public static void InstallIsSeparatorChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                isSeparatorChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_isSeparatorChanged_delegate_(Ptr);
            }
        }
        public static void InstallItemTypeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                itemTypeChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_itemTypeChanged_delegate_(Ptr);
            }
        }
        public static void InstallIsCustomChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                isCustomChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_isCustomChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the callback for the fixed form paper size. Like the others, it reaches native
        /// code through its own export.
        /// </summary>
        public static void InstallFixedFormPaperSize_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                fixedFormPaperSize_100mmChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_PaperSizeDataPresentationModel_install_fixedFormPaperSize_100mmChanged_delegate_(Ptr);
            }
        }

        /// <summary>
        /// All nine imports use the same native library and the Cdecl convention. Each takes a
        /// single void* and returns nothing, so this side cannot tell whether the install
        /// succeeded.
        /// </summary>
        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_constructed_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_destructing_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_idChanged_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_nameChanged_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_displayNameChanged_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_isSeparatorChanged_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_itemTypeChanged_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_isCustomChanged_delegate_(void* A_0);

        [DllImport("DALNEBEX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void galnenia_view_model_PaperSizeDataPresentationModel_install_fixedFormPaperSize_100mmChanged_delegate_(void* A_0);

        /// <summary>
        /// Nine static fields, one per Install method. Clearing or reassigning one lets its
        /// delegate be collected while native code may still hold the old pointer.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate idChangedDelegate_;
        private static CallbackDelegate nameChangedDelegate_;
        private static CallbackDelegate displayNameChangedDelegate_;
        private static CallbackDelegate isSeparatorChangedDelegate_;
        private static CallbackDelegate itemTypeChangedDelegate_;
        private static CallbackDelegate isCustomChangedDelegate_;
        private static CallbackDelegate fixedFormPaperSize_100mmChangedDelegate_;
    }
}
