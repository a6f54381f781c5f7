/*
 * Wraps a native-backed menu-item presentation model so WPF can bind to it, forwarding each
 * property read and write to the model taken from the base class. The static Install methods let
 * callers register one managed callback per event kind. Each callback is kept in a static field,
 * and its function pointer is handed to native code so the native side can call back into managed
 * code. Children and IsVisibility translate between the model's own types and the types WPF
 * binding expects.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public class MenuItemPresentationModelLink : ObjectPresentationModelLink
    {
        public MenuItemPresentationModelLink(nint presentationModel) : base(presentationModel) { }

        /// <summary>
        /// These fields are static, so one callback per event kind serves every instance. They also
        /// keep the delegates reachable, because a pointer from
        /// Marshal.GetFunctionPointerForDelegate stays callable only while its delegate is alive.
        /// </summary>
        private static CallbackDelegate? constructedDelegate_ = null;
        private static CallbackDelegate? destructingDelegate_ = null;
        private static CallbackDelegate? typeChangedDelegate_ = null;
        private static CallbackDelegate? childrenChangedDelegate_ = null;
        private static CallbackDelegate? isEnabledChangedDelegate_ = null;
        private static CallbackDelegate? isVisibilityChangedDelegate_ = null;

        /// <summary>
        /// The delegate is stored before its pointer is taken and passed on, so it is already
        /// rooted when native code can first call it. Calling again replaces both the field and the
        /// registered pointer.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MenuItemPresentationModelLink_InstallConstructedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MenuItemPresentationModelLink_InstallDestructingDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallTypeChangedDelegate(CallbackDelegate @delegate)
        {
            typeChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MenuItemPresentationModelLink_InstallTypeChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallChildrenChangedDelegate(CallbackDelegate @delegate)
        {
            childrenChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MenuItemPresentationModelLink_InstallChildrenChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isEnabledChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MenuItemPresentationModelLink_InstallIsEnabledChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            isVisibilityChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.MenuItemPresentationModelLink_InstallIsVisibilityChangedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// Resolved through ModelAs on every access rather than cached in a field.
        /// </summary>
        private galnenia.view_model.MenuItemPresentationModel MenuItemModel
        {
            get { return ModelAs<galnenia.view_model.MenuItemPresentationModel>(); }
        }

        public int Type
        {
            get { return MenuItemModel.Type; }
            set { MenuItemModel.Type = value; }
        }

        public System.Collections.ObjectModel.ObservableCollection<MenuItemPresentationModelLink> Children
        {
            // Builds a fresh collection on each read, wrapping every child model with LinkOf.
            // Edits to the returned collection never reach the model; to change the children,
            // assign a whole collection.
            get
            {
                var links = new System.Collections.ObjectModel.ObservableCollection<MenuItemPresentationModelLink>();
                foreach (var item in MenuItemModel.Children)
                {
                    links.Add(LinkOf<MenuItemPresentationModelLink>(item));
                }
                return links;
            }
            set
            {
                // A null value leaves this list empty, so assigning null clears the children.
                var models = new System.Collections.Generic.List<galnenia.view_model.MenuItemPresentationModel>();
                if (value != null)
                {
                    foreach (var link in value)
                    {
                        models.Add(ModelOf<galnenia.view_model.MenuItemPresentationModel>(link));
                    }
                }
                MenuItemModel.Children = models;
            }
        }

        public bool IsEnabled
        {
            get { return MenuItemModel.IsEnabled; }
            set { MenuItemModel.IsEnabled = value; }
        }

        public System.Windows.Visibility IsVisibility
        {
            // true maps to Visible and false to Collapsed. The setter treats every value other
            // than Visible as false, so assigning Hidden reads back as Collapsed.
            get { return MenuItemModel.IsVisibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; }
            set { MenuItemModel.IsVisibility = value == System.Windows.Visibility.Visible; }
        }
    }
}
