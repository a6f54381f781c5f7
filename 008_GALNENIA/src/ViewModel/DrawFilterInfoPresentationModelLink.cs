/*
 * Binds a native draw-filter model to the view through two read-only properties: a nested
 * rectangle link and an integer alpha. Four static Install methods each keep a delegate in a
 * static field and hand its function pointer to native code. The field keeps the delegate alive
 * while native code holds the pointer.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public class DrawFilterInfoPresentationModelLink : ObjectPresentationModelLink
    {
        public DrawFilterInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_draw_filter_info_install_constructed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_draw_filter_info_install_destructing_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// Works like the constructed and destructing installs. Calling it again swaps the stored
        /// delegate and registers the new pointer.
        /// </summary>
        public static void InstallDrawAreaRectChangedDelegate(CallbackDelegate @delegate)
        {
            drawAreaRectChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_draw_filter_info_install_draw_area_rect_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallOutsideAlphaChangedDelegate(CallbackDelegate @delegate)
        {
            outsideAlphaChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_draw_filter_info_install_outside_alpha_changed_callback(actualDelegate.ToPointer());
            }
        }


        /// <summary>
        /// These are static, so one delegate of each kind serves every instance of this link type.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate drawAreaRectChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate outsideAlphaChangedDelegate_;

        /// <summary>
        /// Calls ModelAs on each access, and both properties below go through it.
        /// </summary>
        private DrawFilterInfoPresentationModel DrawFilterInfoModel
        {
            get { return ModelAs<DrawFilterInfoPresentationModel>(); }
        }

        /// <summary>
        /// Wraps the model's nested rectangle in a RectDoublePresentationModelLink through the
        /// base's LinkOf on every read, so bindings reach the rectangle's own properties.
        /// </summary>
        public RectDoublePresentationModelLink DrawAreaRect
        {
            get { return LinkOf<RectDoublePresentationModelLink>(DrawFilterInfoModel.DrawAreaRect); }
        }

        public int OutsideAlpha
        {
            // Passes the alpha through unchanged as an int; no range is checked here.
            get { return DrawFilterInfoModel.OutsideAlpha; }
        }
    }
}
