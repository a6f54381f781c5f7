/*
 * Connects a layout-registration window to its native presentation model, exposing a list of
 * layout items, a name, a delete index, two enabled flags and a name length limit. Static Install
 * methods give native code function pointers for eight managed callbacks: construction,
 * destruction, and a change to each of those six values. Each delegate is kept in a static field
 * so its pointer stays callable. Instance members read and write the typed model on every access,
 * and the command methods pass their arguments straight through.
 */
using System;
using galnenia.view_model;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GALNENIA.ViewModel.Windows
{
    public class LayoutRegisterWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// nint and IntPtr are the same type, so this matches the base constructor's pointer
        /// parameter.
        /// </summary>
        public LayoutRegisterWindowPresentationModelLink(nint presentationModel) :
            base(presentationModel)
        {
        }

        /// <summary>
        /// One callback slot per event for the whole type; this static field is what keeps the
        /// delegate from being collected while native code holds its pointer.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Assigned before the pointer is taken so the delegate is rooted first; a second
            // install overwrites both the field and the native pointer, and the old delegate is no
            // longer held here.
            constructedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                LayoutRegisterWindowPresentationModel.galnenia_LayoutRegisterWindowPresentationModel_set_ConstructedDelegate(ptr);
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
                LayoutRegisterWindowPresentationModel.galnenia_LayoutRegisterWindowPresentationModel_set_DestructingDelegate(ptr);
            }
        }

        /// <summary>
        /// Signals that the item list changed; a binding has to read EditingRegisterLayoutItems
        /// again, because that property builds a new collection on each read.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate editingRegisterLayoutItemsChangedDelegate_;
        public static void InstallEditingRegisterLayoutItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            editingRegisterLayoutItemsChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                LayoutRegisterWindowPresentationModel.galnenia_LayoutRegisterWindowPresentationModel_set_EditingRegisterLayoutItemsChangedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate registerlayoutNameChangedDelegate_;
        public static void InstallRegisterlayoutNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            registerlayoutNameChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                LayoutRegisterWindowPresentationModel.galnenia_LayoutRegisterWindowPresentationModel_set_RegisterlayoutNameChangedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate deleteLayoutIndexChangedDelegate_;
        public static void InstallDeleteLayoutIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            deleteLayoutIndexChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                LayoutRegisterWindowPresentationModel.galnenia_LayoutRegisterWindowPresentationModel_set_DeleteLayoutIndexChangedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate isDeleteEnableChangedDelegate_;
        public static void InstallIsDeleteEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isDeleteEnableChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                LayoutRegisterWindowPresentationModel.galnenia_LayoutRegisterWindowPresentationModel_set_IsDeleteEnableChangedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate isRegisterEnabledChangedDelegate_;
        public static void InstallIsRegisterEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isRegisterEnabledChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                LayoutRegisterWindowPresentationModel.galnenia_LayoutRegisterWindowPresentationModel_set_IsRegisterEnabledChangedDelegate(ptr);
            }
        }

        private static ObjectPresentationModelLink.CallbackDelegate maxLengthOfNameChangedDelegate_;
        public static void InstallMaxLengthOfNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLengthOfNameChangedDelegate_ = @delegate;
            IntPtr functionPointerForDelegate = Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                var ptr = functionPointerForDelegate.ToPointer();
                LayoutRegisterWindowPresentationModel.galnenia_LayoutRegisterWindowPresentationModel_set_MaxLengthOfNameChangedDelegate(ptr);
            }
        }

        /// <summary>
        /// Calls ModelAs on every access, so each property below goes straight through to the
        /// native model.
        /// </summary>
        private LayoutRegisterWindowPresentationModel LayoutRegisterWindowModel
        {
            get { return ModelAs<LayoutRegisterWindowPresentationModel>(); }
        }

        /// <summary>
        /// Declared as int, so negative values reach the model unchecked.
        /// </summary>
        public int DeleteLayoutIndex
        {
            get { return LayoutRegisterWindowModel.DeleteLayoutIndex; }
            set { LayoutRegisterWindowModel.DeleteLayoutIndex = value; }
        }

        /// <summary>
        /// Each read copies the model's sequence into a new ObservableCollection. Edits to the
        /// returned collection never reach the model, and two reads give two distinct instances. A
        /// view must read again after the changed callback rather than rely on this collection's
        /// own change events.
        /// </summary>
        public ObservableCollection<string> EditingRegisterLayoutItems
        {
            get { return new ObservableCollection<string>(LayoutRegisterWindowModel.EditingRegisterLayoutItems); }
        }

        /// <summary>
        /// Both enabled flags have setters, so the view can write them as well as receive their
        /// changed callbacks.
        /// </summary>
        public bool IsDeleteEnable
        {
            get { return LayoutRegisterWindowModel.IsDeleteEnable; }
            set { LayoutRegisterWindowModel.IsDeleteEnable = value; }
        }

        public bool IsRegisterEnabled
        {
            get { return LayoutRegisterWindowModel.IsRegisterEnabled; }
            set { LayoutRegisterWindowModel.IsRegisterEnabled = value; }
        }

        /// <summary>
        /// As a byte, the reported limit lies between 0 and 255; it is read-only here, and nothing
        /// in this class applies it to RegisterlayoutName.
        /// </summary>
        public byte MaxLengthOfName
        {
            get { return LayoutRegisterWindowModel.MaxLengthOfName; }
        }

        /// <summary>
        /// The setter passes the name to the model with no length check against MaxLengthOfName.
        /// </summary>
        public string RegisterlayoutName
        {
            get { return LayoutRegisterWindowModel.RegisterlayoutName; }
            set { LayoutRegisterWindowModel.RegisterlayoutName = value; }
        }

        public void Ok()
        {
            LayoutRegisterWindowModel.Ok();
        }

        public void Cancel()
        {
            LayoutRegisterWindowModel.Cancel();
        }

        /// <summary>
        /// Takes the name as an argument instead of reading RegisterlayoutName, so the caller picks
        /// the value; DeleteLayout likewise takes its own index rather than DeleteLayoutIndex.
        /// </summary>
        public void RegisterLayout(string name)
        {
            LayoutRegisterWindowModel.RegisterLayout(name);
        }

        public void DeleteLayout(int index)
        {
            LayoutRegisterWindowModel.DeleteLayout(index);
        }
    }
}
