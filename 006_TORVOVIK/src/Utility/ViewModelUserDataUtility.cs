/*
 * Maps between view models and their windows through reflection rather than a shared interface. A
 * view model's IntPtr property named UserData holds a GCHandle pointer to its Window. A callback
 * pointer becomes a view model through ObjectViewModel.ViewModelFrom, and that becomes a window by
 * resolving its UserData handle. Parents are reached through a GetCallbackDataOfParent method; a
 * missing member or a zero pointer yields a null window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using TORVOVIK.View.Windows;
using TORVOVIK.ViewModel;

namespace TORVOVIK.Utility
{
    // RefuseClosingなどのようにウィンドウをコールバックに翻訳するためのユーティリティクラス
    // ViewModelのVersionの違いによってウィンドウを翻訳する仕組みのゆるい統一
    public class ViewModelUserDataUtility
    {
        public static Window GetWindowFromCallbackData(IntPtr callbackData)
        {
            var viewModel = ObjectViewModel.ViewModelFrom(callbackData);
            return GetWindowForViewModel(viewModel);
        }

        private static Window GetWindowForViewModel(object viewModel)
        {
            var dataProp = GetUserDataOfViewModel(viewModel);
            return WindowFromData(dataProp);
        }

        public static Window GetParentWindowForViewModel(object viewModel)
        {
            var parentViewModel = GetParentViewModel(viewModel);
            return GetWindowForViewModel(parentViewModel);
        }

        private static IntPtr GetUserDataOfViewModel(object viewModel)
        {
            if (viewModel != null)
            {
                var type = viewModel.GetType();
                var prop = type.GetProperty("UserData");
                if (prop != null)
                {
                    // UserData must be declared as IntPtr, since the boxed value is unboxed by
                    // this cast.
                    return (IntPtr)prop.GetValue(viewModel);
                }
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// WindowFromData reads data as a GCHandle pointer, so pass either GCHandle.ToIntPtr of a
        /// handle whose target is the window, or IntPtr.Zero.
        /// </summary>
        public static void SetUserDataForViewModel(object viewModel, IntPtr data)
        {
            if (viewModel != null)
            {
                var prop = viewModel.GetType().GetProperty("UserData");
                prop?.SetValue(viewModel, data);
            }
        }

        private static Window WindowFromData(IntPtr data)
        {
            if (data != IntPtr.Zero)
            {
                var handle = GCHandle.FromIntPtr(data);
                if (handle.IsAllocated)
                {
                    return handle.Target as Window;
                }
            }
            return null;
        }

        /// <summary>
        /// viewModel must not be null here, as it is dereferenced at once. A parent pointer of zero
        /// gives null, which GetWindowForViewModel turns into a null window.
        /// </summary>
        private static object GetParentViewModel(object viewModel)
        {
            var parent = viewModel.GetType().GetMethod("GetCallbackDataOfParent");
            if (parent == null) return null;

            var ptr = (IntPtr)parent.Invoke(viewModel, null);
            return ptr == IntPtr.Zero ? null : ObjectViewModel.ViewModelFrom(ptr);
        }
    }
}
