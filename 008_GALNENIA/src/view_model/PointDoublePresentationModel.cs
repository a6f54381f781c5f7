/*
 * Keeps the raw callback pointers for this model in static fields, so one install serves every
 * instance of the class. Each of the four install methods in NativeMethods casts its void pointer
 * to IntPtr and overwrites one field, so a later install for a slot replaces the earlier one. The
 * constructed and destructing slots reach the base class through the two overridden properties,
 * and the X and Y slots are read by the setters in the class's other part. A slot that no install
 * has reached holds IntPtr.Zero, the default of a static IntPtr.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PointDoublePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PointDoublePresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr xChangedCallback_;
        internal static IntPtr yChangedCallback_;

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
        internal static unsafe void uint_uint_LinkPrimitive_point_uint_install_constructed_callback(void* callback)
        {
            galnenia.view_model.PointDoublePresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_point_uint_install_destructing_callback(void* callback)
        {
            galnenia.view_model.PointDoublePresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_point_uint_install_x_changed_callback(void* callback)
        {
            galnenia.view_model.PointDoublePresentationModel.xChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_point_uint_install_y_changed_callback(void* callback)
        {
            galnenia.view_model.PointDoublePresentationModel.yChangedCallback_ = (IntPtr)callback;
        }
    }
}
