/*
 * Declares the callback slots of a draw-filter model: constructed, destructing, draw area change
 * and outside alpha change. Its overrides return the shared constructed and destructing slots, and
 * the four installers in NativeMethods fill all four slots for every instance.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class DrawFilterInfoPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Internal and static, so one pointer serves every instance and any code in the assembly
        /// can read it.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr drawAreaRectChangedCallback_;
        internal static IntPtr outsideAlphaChangedCallback_;

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class NativeMethods
    {
        /// <summary>
        /// Stores the pointer as an IntPtr; a later call replaces it for the whole type.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_draw_filter_info_install_constructed_callback(void* callback)
        {
            galnenia.view_model.DrawFilterInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_draw_filter_info_install_destructing_callback(void* callback)
        {
            galnenia.view_model.DrawFilterInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the draw-area change slot; the next fills the outside-alpha slot.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_draw_filter_info_install_draw_area_rect_changed_callback(void* callback)
        {
            galnenia.view_model.DrawFilterInfoPresentationModel.drawAreaRectChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_draw_filter_info_install_outside_alpha_changed_callback(void* callback)
        {
            galnenia.view_model.DrawFilterInfoPresentationModel.outsideAlphaChangedCallback_ = (IntPtr)callback;
        }
    }
}
