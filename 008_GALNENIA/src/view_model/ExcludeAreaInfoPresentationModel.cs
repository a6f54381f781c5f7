/*
 * Declares the callback slots of the exclude-area model: constructed, destructing and a change of
 * its exclude rectangles. Its overrides return the shared constructed and destructing slots, and
 * the three installers in NativeMethods fill all three slots for every instance.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ExcludeAreaInfoPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr excludeRectsChangedCallback_;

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
        internal static unsafe void uint_uint_LinkPrimitive_voi_std_poi_polygon___install_constructed_callback(void* callback)
        {
            galnenia.view_model.ExcludeAreaInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_voi_std_poi_polygon___install_destructing_callback(void* callback)
        {
            galnenia.view_model.ExcludeAreaInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the exclude-rectangles change slot.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_voi_std_poi_polygon___install_exclude_rects_changed_callback(void* callback)
        {
            galnenia.view_model.ExcludeAreaInfoPresentationModel.excludeRectsChangedCallback_ = (IntPtr)callback;
        }
    }
}
