/*
 * Bridges native requests for open and save file dialogs to managed code. Initialize keeps two
 * caller-supplied dialog delegates and binds two native-facing delegates to this class's
 * ShowOpenFileDialog and ShowSaveFileDialog methods. It then registers both function pointers with
 * native code in one call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public partial class FileDialogPresentationModelLink
    {
        /// <summary>
        /// The native-facing delegates stored here must stay reachable while native code holds
        /// their pointers.
        /// </summary>
        private static ShowOpenFileDialogDelegate showOpenFileDialogDelegate_ = null;
        private static PresentationModelShowOpenFileDialogDelegate presentationModelShowOpenFileDialogDelegate_ = null;
        private static ShowSaveFileDialogDelegate showSaveFileDialogDelegate_ = null;
        private static PresentationModelShowSaveFileDialogDelegate presentationModelShowSaveFileDialogDelegate_ = null;
        public static unsafe void Initialize(ShowOpenFileDialogDelegate showOpenFileDialogDelegate, ShowSaveFileDialogDelegate showSaveFileDialogDelegate)
        {
            showOpenFileDialogDelegate_ = showOpenFileDialogDelegate;
            showSaveFileDialogDelegate_ = showSaveFileDialogDelegate;

            // The delegates are kept in fields before the pointers are taken, so the marshaled
            // pointers refer to delegates that stay referenced.
            presentationModelShowOpenFileDialogDelegate_ = ShowOpenFileDialog;
            presentationModelShowSaveFileDialogDelegate_ = ShowSaveFileDialog;
            unsafe
            {
                IntPtr open_dialog_actual = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(presentationModelShowOpenFileDialogDelegate_);
                IntPtr save_dialog_actual = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(presentationModelShowSaveFileDialogDelegate_);
                NativeMethods.uint_uint_LinkPrimitive_install_show_file_dialog(open_dialog_actual.ToPointer(), save_dialog_actual.ToPointer());
            }
        }

        /// <summary>
        /// Clears all four references that Initialize set, without making any native call.
        /// </summary>
        public static void Terminate()
        {
            showOpenFileDialogDelegate_ = null;
            presentationModelShowOpenFileDialogDelegate_ = null;
            showSaveFileDialogDelegate_ = null;
            presentationModelShowSaveFileDialogDelegate_ = null;
        }

        /// <summary>
        /// In this signature the bool is marshaled as one byte and strings arrive as UTF-16 char
        /// pointers. The file list comes as a NativeCell pointer, and filterIndex is an int pointer
        /// the callee can write.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe delegate bool PresentationModelShowOpenFileDialogDelegate(IntPtr presentationModel, NativeCell* fileNames, char* filter, int* filterIndex, char* initialDirectory, [MarshalAs(UnmanagedType.U1)] bool multiselect);

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe delegate bool PresentationModelShowSaveFileDialogDelegate(IntPtr presentationModel, Block32_001* fileName, char* filter, int* filterIndex, char* initialDirectory, char* defaultExtension);

        /// <summary>
        /// The managed counterpart takes managed strings, a list for the file names and filterIndex
        /// by ref.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool ShowOpenFileDialogDelegate(IntPtr owner, IList<string> fileNames, string filter, ref int filterIndex, string initialDirectory, [MarshalAs(UnmanagedType.U1)] bool multiselect);

        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool ShowSaveFileDialogDelegate(IntPtr owner, ref string fileName, string filter, ref int filterIndex, string initialDirectory, string defaultExtension);
    }
}
