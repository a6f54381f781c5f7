/*
 * Declares the callback slots of the date-time model that
 * AddFavoriteSettingWindowPresentationModel makes for its print time. Its overrides return the
 * shared constructed and destructing slots, and the three installers in NativeMethods fill them,
 * together with the date-time change slot, for every instance.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.DateTimePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class DateTimePresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        /// <summary>
        /// Internal and static, so one pointer serves every date-time model.
        /// </summary>
        internal static IntPtr dateTimeChangedCallback_;
        internal static IntPtr destructingCallback_;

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
        /// Stores the pointer as an IntPtr; a later call replaces it.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive__georgian_calendar_georgian_calendar__install_constructed_callback(void* callback)
        {
            galnenia.view_model.DateTimePresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive__georgian_calendar_georgian_calendar__install_date_time_changed_callback(void* callback)
        {
            galnenia.view_model.DateTimePresentationModel.dateTimeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive__georgian_calendar_georgian_calendar__install_destructing_callback(void* callback)
        {
            galnenia.view_model.DateTimePresentationModel.destructingCallback_ = (IntPtr)callback;
        }
    }
}
