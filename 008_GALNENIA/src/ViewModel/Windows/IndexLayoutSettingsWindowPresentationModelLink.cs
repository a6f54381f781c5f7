/*
 * Bridges an index-layout settings window between managed code and a native presentation model
 * reached through generated interop calls. Static Install methods give native code function
 * pointers for managed callbacks: constructed, destructing, and changes to the rows and columns
 * titles and counts. Each Install method keeps its delegate in a static field so the pointer stays
 * callable. Instance properties and the Ok and Cancel commands forward straight to the typed
 * model, and this class adds no state beyond what its base keeps.
 */
using System;
using galnenia.view_model;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel.Windows
{
    public class IndexLayoutSettingsWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The pointer identifies the native presentation model and is passed unchanged to the base
        /// link.
        /// </summary>
        public IndexLayoutSettingsWindowPresentationModelLink(IntPtr presentationModel) :
            base(presentationModel)
        {
        }

        /// <summary>
        /// Static, so the whole type shares one callback per event rather than one per window
        /// instance.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The delegate is stored before its pointer is taken so it stays reachable; if it were
            // garbage-collected, native code would call through a dangling function pointer. A
            // second install replaces both the stored delegate and the native pointer.
            constructedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                // Hands the raw pointer to the native setter; every Install method below repeats
                // this store, convert and set sequence.
                IndexLayoutSettingsWindowPresentationModel.galnenia_IndexLayoutSettingsWindowPresentationModel_set_ConstructedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                IndexLayoutSettingsWindowPresentationModel.galnenia_IndexLayoutSettingsWindowPresentationModel_set_DestructingDelegate(ptr);
            }
        }

        /// <summary>
        /// Fires when the rows label text changes; RowsTitle has no setter, so that text can change
        /// only on the native side.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate rowsTitleChangedDelegate_;
        public static void InstallRowsTitleChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            rowsTitleChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                IndexLayoutSettingsWindowPresentationModel.galnenia_IndexLayoutSettingsWindowPresentationModel_set_RowsTitleChangedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate columnsTitleChangedDelegate_;
        public static void InstallColumnsTitleChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            columnsTitleChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                IndexLayoutSettingsWindowPresentationModel.galnenia_IndexLayoutSettingsWindowPresentationModel_set_ColumnsTitleChangedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate rowsChangedDelegate_;
        public static void InstallRowsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            rowsChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                IndexLayoutSettingsWindowPresentationModel.galnenia_IndexLayoutSettingsWindowPresentationModel_set_RowsChangedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate columnsChangedDelegate_;
        public static void InstallColumnsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            columnsChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                IndexLayoutSettingsWindowPresentationModel.galnenia_IndexLayoutSettingsWindowPresentationModel_set_ColumnsChangedDelegate(ptr);
            }
        }

        /// <summary>
        /// Each access calls ModelAs again and nothing is cached here, so every property below
        /// reads and writes through to the native model.
        /// </summary>
        private IndexLayoutSettingsWindowPresentationModel IndexLayoutSettingsWindowModel
        {
            get { return ModelAs<IndexLayoutSettingsWindowPresentationModel>(); }
        }

        /// <summary>
        /// Being uint, the count can never be set negative from managed code.
        /// </summary>
        public uint Columns
        {
            get { return IndexLayoutSettingsWindowModel.Columns; }
            set { IndexLayoutSettingsWindowModel.Columns = value; }
        }

        public string ColumnsTitle
        {
            get { return IndexLayoutSettingsWindowModel.ColumnsTitle; }
        }

        public uint Rows
        {
            get { return IndexLayoutSettingsWindowModel.Rows; }
            set { IndexLayoutSettingsWindowModel.Rows = value; }
        }

        public string RowsTitle
        {
            get { return IndexLayoutSettingsWindowModel.RowsTitle; }
        }

        /// <summary>
        /// Ok and Cancel forward to the model with no checks or state changes in this class.
        /// </summary>
        public void Ok()
        {
            IndexLayoutSettingsWindowModel.Ok();
        }

        public void Cancel()
        {
            IndexLayoutSettingsWindowModel.Cancel();
        }
    }
}
