/*
 * Exposes a native date-time presentation model to bindings as a single read-only string, and
 * registers three managed callbacks with native code. Each Install method keeps its delegate in a
 * static field so that the function pointer handed to native code stays valid.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public class DateTimePresentationModelLink : ObjectPresentationModelLink
    {
        public DateTimePresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        /// <summary>
        /// Replaces any earlier delegate in constructedDelegate_. The native install function is
        /// called with the new pointer each time.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive__georgian_calendar_georgian_calendar__install_constructed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive__georgian_calendar_georgian_calendar__install_destructing_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDateTimeChangedDelegate(CallbackDelegate @delegate)
        {
            dateTimeChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive__georgian_calendar_georgian_calendar__install_date_time_changed_callback(actualDelegate.ToPointer());
            }
        }

        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate dateTimeChangedDelegate_;

        /// <summary>
        /// Calls ModelAs&lt;DateTimePresentationModel&gt;() on every access, so nothing is cached
        /// in the link.
        /// </summary>
        private DateTimePresentationModel DateTimeModel
        {
            get { return ModelAs<DateTimePresentationModel>(); }
        }

        /// <summary>
        /// Returns the model's string as it is. There is no setter, so the date can't be changed
        /// through this link.
        /// </summary>
        public string DateTime
        {
            get { return DateTimeModel.DateTime; }
        }
    }
}
