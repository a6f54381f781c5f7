/*
 * Connects the presentation models to services the view supplies as raw function pointers: string
 * lookup, open and save file dialogs, and message boxes. Installer methods in the link classes
 * store each pointer in a static field of Services. The Services helpers turn a stored pointer
 * into a delegate on every call and marshal strings through Block32_001 and string lists through
 * NativeCell. While a pointer is still zero, each helper returns a fixed fallback instead. The
 * link classes' private methods take those same native shapes, rebuild managed strings and lists,
 * call the view's managed delegates, and copy results back into the caller's block, cell and
 * filter index.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using GALNENIA.ViewModel;
using NativeLayouts;

// The tests answer the model's message box themselves: the view's takes WPF types, which Mono lacks.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace galnenia.view_model
{
    /// <summary>
    /// The services that the view installs for every model: string lookup, file dialogs and
    /// message boxes. Each installer keeps its function pointer in a static slot here; the models
    /// call them through the helpers below.
    /// </summary>
    public static class Services
    {
        /// <summary>
        /// Each slot stays IntPtr.Zero until its installer runs. A later install overwrites the
        /// earlier pointer, and installing a null pointer sets the slot back to zero, which brings
        /// back the helper's fallback.
        /// </summary>
        internal static IntPtr getStringCallback_;
        internal static IntPtr getStringWithParamsCallback_;
        internal static IntPtr showOpenFileDialogCallback_;
        internal static IntPtr showSaveFileDialogCallback_;
        internal static IntPtr messageBoxShowCallback_;

        /// <summary>
        /// Wraps the stored pointer as a delegate of type T on every call, so a newly installed
        /// pointer takes effect at the next call. A zero pointer gives null, which every helper
        /// checks before use. The cast goes through object because C# has no direct conversion from
        /// Delegate to a type parameter constrained only to class.
        /// </summary>
        private static T DelegateOf<T>(IntPtr callback) where T : class
        {
            return callback == IntPtr.Zero ? null : (T)(object)Marshal.GetDelegateForFunctionPointer(callback, typeof(T));
        }

        /// <summary>The text for a key; the key itself while no lookup is installed.</summary>
        public static unsafe string GetString(string key)
        {
            var lookup = DelegateOf<ResourceManagerPresentationModelLink.ModelGetStringDelegate>(getStringCallback_);
            if (lookup == null)
            {
                return key;
            }
            // The callback writes the looked-up text into this block. The key is pinned only for
            // the length of the call, because the native side receives a raw char pointer.
            var block = new Block32_001();
            fixed (char* chars = key)
            {
                lookup(&block, chars);
            }
            // The text must be copied out before Clear empties the block, or the result would be
            // lost.
            var text = Block32_001.ToManagedString(&block);
            Block32_001.Clear(&block);
            return text;
        }

        /// <summary>The text for a key with its format arguments filled in.</summary>
        public static unsafe string GetStringWithParams(string key, IEnumerable<string> args)
        {
            var lookup = DelegateOf<ResourceManagerPresentationModelLink.ModelGetStringWithParamsDelegate>(getStringWithParamsCallback_);
            // A null args sequence counts as no arguments. The list is built before the null check
            // so the fallback below can use it too.
            var argList = new List<string>(args ?? new string[0]);
            if (lookup == null)
            {
                // The fallback joins the key and the arguments with spaces: key "K" with args "a"
                // and "b" gives "K a b", and with no args it gives just "K".
                return argList.Count == 0 ? key : key + " " + string.Join(" ", argList);
            }
            var block = new Block32_001();
            var cell = new NativeCell();
            // The arguments are copied into a native cell for the call and freed right after it.
            // The result block is read only once the call has returned.
            NativeCell.ListOf(&cell).AddRange(argList);
            fixed (char* chars = key)
            {
                lookup(&block, chars, &cell);
            }
            NativeCell.Free(&cell);
            var text = Block32_001.ToManagedString(&block);
            Block32_001.Clear(&block);
            return text;
        }

        /// <summary>Asks the view for files to open; false when cancelled or no view is installed.</summary>
        public static unsafe bool ShowOpenFileDialog(VisualPresentationModel owner, IList<string> fileNames, string filter, ref int filterIndex, string initialDirectory, bool multiselect)
        {
            var show = DelegateOf<FileDialogPresentationModelLink.PresentationModelShowOpenFileDialogDelegate>(showOpenFileDialogCallback_);
            if (show == null)
            {
                return false;
            }
            // filterIndex is copied into a local because the native call needs a plain int
            // pointer. The value is copied back even when the dialog is cancelled.
            var cell = new NativeCell();
            int index = filterIndex;
            bool accepted;
            // A null filter or directory is passed as an empty string, so the native side never
            // receives a null pointer for them.
            fixed (char* filterChars = filter ?? string.Empty)
            fixed (char* directoryChars = initialDirectory ?? string.Empty)
            {
                accepted = show(ObjectPresentationModel.PointerOf(owner), &cell, filterChars, &index, directoryChars, multiselect);
            }
            filterIndex = index;
            // Names are appended to fileNames, which is not cleared first. The cell is freed only
            // after every name has been copied out of it.
            foreach (var name in NativeCell.ListOf(&cell))
            {
                fileNames.Add(name);
            }
            NativeCell.Free(&cell);
            return accepted;
        }

        /// <summary>Asks the view for a file to save to; null when cancelled or no view is installed.</summary>
        public static unsafe string ShowSaveFileDialog(VisualPresentationModel owner, string fileName, string filter, ref int filterIndex, string initialDirectory, string defaultExtension)
        {
            var show = DelegateOf<FileDialogPresentationModelLink.PresentationModelShowSaveFileDialogDelegate>(showSaveFileDialogCallback_);
            if (show == null)
            {
                return null;
            }
            // The block is seeded with fileName so the dialog can start from it. On return it
            // holds the name the view chose.
            var block = new Block32_001();
            Block32_001.Assign(&block, fileName);
            int index = filterIndex;
            bool accepted;
            fixed (char* filterChars = filter ?? string.Empty)
            fixed (char* directoryChars = initialDirectory ?? string.Empty)
            fixed (char* extensionChars = defaultExtension ?? string.Empty)
            {
                accepted = show(ObjectPresentationModel.PointerOf(owner), &block, filterChars, &index, directoryChars, extensionChars);
            }
            // The filter index and the chosen name are read back whether or not the dialog was
            // accepted, but the name is returned only on acceptance. The block is cleared in both
            // cases.
            filterIndex = index;
            var chosen = Block32_001.ToManagedString(&block);
            Block32_001.Clear(&block);
            return accepted ? chosen : null;
        }

        /// <summary>Shows a message box over the owner's window; <paramref name="defaultResult"/> while no view is installed.</summary>
        public static unsafe MessageBox.Result ShowMessageBox(VisualPresentationModel owner, string title, string message, MessageBox.Button button, MessageBox.Image image, MessageBox.Result defaultResult)
        {
            var show = DelegateOf<MessageBoxPresentationModelLink.PresentationModelShowDelegate>(messageBoxShowCallback_);
            if (show == null)
            {
                return defaultResult;
            }
            // The return sits inside the fixed statements, so the title and message stay pinned
            // until the native call has finished.
            fixed (char* titleChars = title ?? string.Empty)
            fixed (char* messageChars = message ?? string.Empty)
            {
                return show(ObjectPresentationModel.PointerOf(owner), titleChars, messageChars, button, image, defaultResult);
            }
        }
    }
}

namespace GALNENIA.ViewModel
{
    using galnenia.view_model;

    internal static partial class GlobalMethods
    {
        /// <summary>
        /// Takes both lookup pointers at once. A null argument stores IntPtr.Zero, leaving that
        /// lookup on its fallback.
        /// </summary>
        internal static unsafe void ResourceManagerPresentationModelLink(void* getString, void* getStringWithParams)
        {
            Services.getStringCallback_ = (IntPtr)getString;
            Services.getStringWithParamsCallback_ = (IntPtr)getStringWithParams;
        }
    }

    internal static partial class NativeMethods
    {
        /// <summary>
        /// Installs the open and save dialog pointers as a pair, replacing any earlier pair.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_install_show_file_dialog(void* showOpen, void* showSave)
        {
            Services.showOpenFileDialogCallback_ = (IntPtr)showOpen;
            Services.showSaveFileDialogCallback_ = (IntPtr)showSave;
        }

        internal static unsafe void MessageBoxPresentationModelLink_SetGlobalShowDelegate(void* show)
        {
            Services.messageBoxShowCallback_ = (IntPtr)show;
        }
    }

    public partial class ResourceManagerPresentationModelLink
    {
        /// <summary>Fills the model's string block with the view's text for the key.</summary>
        private static unsafe Block32_001* GetString(Block32_001* p0, char* key_name)
        {
            // key_name is read as a null-terminated string. With no managed lookup delegate, the
            // key itself is written into the block. The same block pointer is returned to the
            // caller.
            var key = new string(key_name);
            var lookup = getStringDelegate_;
            Block32_001.Assign(p0, lookup == null ? key : lookup(key));
            return p0;
        }

        private static unsafe Block32_001* GetStringWithParams(Block32_001* p0, char* key_name, NativeCell* args)
        {
            var key = new string(key_name);
            // The native list is copied to an array before the delegate runs, so the delegate
            // never touches the cell itself.
            var values = NativeCell.ListOf(args).ToArray();
            var lookup = getStringWithParamsDelegate_;
            Block32_001.Assign(p0, lookup == null ? key : lookup(key, values));
            return p0;
        }
    }

    public partial class FileDialogPresentationModelLink
    {
        /// <summary>The dialog's owner is named by the callback data of the model that asks.</summary>
        private static IntPtr OwnerOf(IntPtr presentationModel)
        {
            // A pointer that resolves to no model gives IntPtr.Zero as the owner.
            var model = ObjectPresentationModel.From<ObjectPresentationModel>(presentationModel);
            return model == null ? IntPtr.Zero : model.CallbackData;
        }

        private static unsafe bool ShowOpenFileDialog(IntPtr presentationModel, NativeCell* fileNames, char* filter, int* filterIndex, char* initialDirectory, bool multiselect)
        {
            // Without a managed delegate, the call reports a cancel and leaves the caller's filter
            // index and list untouched.
            var show = showOpenFileDialogDelegate_;
            if (show == null)
            {
                return false;
            }
            var names = new List<string>();
            // The index goes through a local so the delegate can change it by ref. The chosen
            // names are appended to the native list only after the delegate returns.
            int index = *filterIndex;
            var accepted = show(OwnerOf(presentationModel), names, new string(filter), ref index, new string(initialDirectory), multiselect);
            *filterIndex = index;
            NativeCell.ListOf(fileNames).AddRange(names);
            return accepted;
        }

        private static unsafe bool ShowSaveFileDialog(IntPtr presentationModel, Block32_001* fileName, char* filter, int* filterIndex, char* initialDirectory, char* defaultExtension)
        {
            var show = showSaveFileDialogDelegate_;
            if (show == null)
            {
                return false;
            }
            // The caller's block supplies the starting name, and the delegate may replace it by
            // ref. The result is written back even when the dialog is cancelled.
            var name = Block32_001.ToManagedString(fileName);
            int index = *filterIndex;
            var accepted = show(OwnerOf(presentationModel), ref name, new string(filter), ref index, new string(initialDirectory), new string(defaultExtension));
            *filterIndex = index;
            Block32_001.Assign(fileName, name);
            return accepted;
        }
    }

    public partial class MessageBoxPresentationModelLink
    {
        private static unsafe MessageBox.Result Show(IntPtr visualPresentationModel, char* pTitle, char* pMessage, MessageBox.Button button, MessageBox.Image image, MessageBox.Result defaultResult)
        {
            var show = showDelegate_;
            if (show == null)
            {
                return defaultResult;
            }
            var model = ObjectPresentationModel.From<ObjectPresentationModel>(visualPresentationModel);
            var owner = model == null ? IntPtr.Zero : model.CallbackData;
            // The view's Show takes the text first and the caption second.
            var result = show(owner, new string(pMessage), new string(pTitle),
                (System.Windows.MessageBoxButton)(int)button, (System.Windows.MessageBoxImage)(int)image, (System.Windows.MessageBoxResult)(int)defaultResult);
            // Enum values cross between the model's MessageBox types and the WPF types by their
            // numbers, in both directions. Each model member must therefore share its numeric
            // value with the WPF member it maps to.
            return (MessageBox.Result)(int)result;
        }
    }
}
