/*
 * Links a native item-and-content setting model to the view as two read-only strings, and
 * registers four managed callbacks with native code. Each static Install method keeps its delegate
 * in a static field, converts it to a function pointer and passes that pointer to the native
 * install function for this model type.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public class ItemContentPresentationModelLink : ObjectPresentationModelLink
    {
        public ItemContentPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_galnenia_print_mainrpint_item_content_setting_install_constructed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_galnenia_print_mainrpint_item_content_setting_install_destructing_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// The item callback and the content callback each have their own field and their own
        /// native install call.
        /// </summary>
        public static void InstallItemChangedDelegate(CallbackDelegate @delegate)
        {
            itemChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_galnenia_print_mainrpint_item_content_setting_install_item_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallContentChangedDelegate(CallbackDelegate @delegate)
        {
            contentChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_galnenia_print_mainrpint_item_content_setting_install_content_changed_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// These static references keep the installed delegates reachable, and nothing in this
        /// class clears them.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate itemChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate contentChangedDelegate_;

        /// <summary>
        /// Calls ModelAs on each access, so both properties read the current model without a cached
        /// copy.
        /// </summary>
        private ItemContentPresentationModel ItemContentModel
        {
            get { return ModelAs<ItemContentPresentationModel>(); }
        }

        public string Content
        {
            // Returned as the model holds it. There is no setter, so it can't be set through the
            // link.
            get { return ItemContentModel.Content; }
        }

        public string Item
        {
            // The same read-only pass-through as Content, for the item text.
            get { return ItemContentModel.Item; }
        }
    }
}
