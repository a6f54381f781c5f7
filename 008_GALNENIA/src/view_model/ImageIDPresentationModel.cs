/*
 * Stores the native callback pointers for the image-ID model in static slots that every instance
 * shares, and the NativeMethods installers fill them. The Id setter passes idChangedCallback_ to
 * Set, and the base class reads the constructed and destructing pointers through ConstructedSlot
 * and DestructingSlot.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ImageIDPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ImageIDPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr idChangedCallback_;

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
        /// Each installer overwrites its slot with the given pointer. Until one runs, the slot
        /// holds IntPtr.Zero, and a later install replaces the earlier pointer for all instances.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive__core_image_id_core_image_id__install_constructed_callback(void* callback)
        {
            galnenia.view_model.ImageIDPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive__core_image_id_core_image_id__install_destructing_callback(void* callback)
        {
            galnenia.view_model.ImageIDPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive__core_image_id_core_image_id__install_id_changed_callback(void* callback)
        {
            galnenia.view_model.ImageIDPresentationModel.idChangedCallback_ = (IntPtr)callback;
        }
    }
}
