/*
 * Wraps a native point model for bindings and registers its callbacks with native code. A link
 * either wraps a pointer it is given, or creates and owns its model through the parameterless
 * constructor. In the second case ownsModel_ makes Dispose end that model before the base link is
 * disposed. The link also keeps its own copy of the callback data alongside the base's.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>
    /// Links a native point model to its screen; unlike the other links it can also be created by
    /// its view model without a model pointer, and then makes its own model.
    /// </summary>
    public partial class PointDoublePresentationModelLink : ObjectPresentationModelLink
    {
        public PointDoublePresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        /// <summary>
        /// Builds a link with a model of its own (006's <c>new PointDoubleViewModel()</c>); the link
        /// ends that model when it is disposed.
        /// </summary>
        public PointDoublePresentationModelLink()
            : base(IntPtr.Zero)
        {
            // base(IntPtr.Zero) runs first, so the base link starts with no model. The new model's
            // pointer is written into presentationModel_ afterwards.
            presentationModel_ = new galnenia.view_model.PointDoublePresentationModel().Pointer;
            ownsModel_ = true;
        }

        /// <summary>Ends the model the link made itself; on finalization without its callbacks.</summary>
        protected override void Dispose(bool disposing)
        {
            if (ownsModel_)
            {
                // The flag is cleared before EndOwnedModel, so a second Dispose call skips ending
                // the model again.
                ownsModel_ = false;
                // The pointer goes over as a 64-bit integer, and disposing tells EndOwnedModel
                // whether this is an explicit Dispose or finalization.
                EndOwnedModel(presentationModel_.ToInt64(), disposing);
            }
            // The base is disposed after the owned model is ended, in both the disposing and
            // finalizing cases.
            base.Dispose(disposing);
        }

        public override IntPtr CallbackData
        {
            get
            {
                // Returns the link's own copy, not the base's value.
                return callbackData_;
            }
            set
            {
                callbackData_ = value;
                // The value is stored here and also passed on, so the base sees every change.
                base.CallbackData = value;
            }
        }
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_point_uint_install_constructed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_point_uint_install_destructing_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// Only stores the delegate. Unlike the other Install methods, it hands no function pointer
        /// to native code.
        /// </summary>
        public static void InstallMakeAllPropertiesDelegate(CallbackDelegate @delegate)
        {
            makeAllPropertiesDelegate_ = @delegate;
        }

        public static void InstallXChangedDelegate(CallbackDelegate @delegate)
        {
            xChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_point_uint_install_x_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallYChangedDelegate(CallbackDelegate @delegate)
        {
            yChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_point_uint_install_y_changed_callback(actualDelegate.ToPointer());
            }
        }

        IntPtr callbackData_;
        /// <summary>
        /// True only from the parameterless constructor until Dispose; false for links built around
        /// a given pointer.
        /// </summary>
        bool ownsModel_;
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate makeAllPropertiesDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate xChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate yChangedDelegate_;
    }
}
