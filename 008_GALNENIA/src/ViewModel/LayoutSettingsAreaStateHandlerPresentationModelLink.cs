/*
 * Registers a single managed callback with native code for the layout-settings state handler. The
 * class has no properties of its own, only a constructor that passes the model pointer to the base
 * link.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public class LayoutSettingsAreaStateHandlerPresentationModelLink : ObjectPresentationModelLink
    {
        public LayoutSettingsAreaStateHandlerPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        public static void InstallCurrentImagePositionTypeChangedDelegate(CallbackDelegate @delegate)
        {
            currentImagePositionTypeChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_galnenia_print_layout_setting_state_handle_install_current_image_position_type_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// Keeps the installed delegate reachable while native code holds its pointer.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate currentImagePositionTypeChangedDelegate_;
    }
}
