using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.LayoutSettingsAreaStateHandlerPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LayoutSettingsAreaStateHandlerPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr currentImagePositionTypeChangedCallback_;

        protected override IntPtr ConstructedSlot
        {
            get { return IntPtr.Zero; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return IntPtr.Zero; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class NativeMethods
    {
        internal static unsafe void uint_uint_LinkPrimitive_galnenia_print_layout_setting_state_handle_install_current_image_position_type_callback(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaStateHandlerPresentationModel.currentImagePositionTypeChangedCallback_ = (IntPtr)callback;
        }
    }
}
