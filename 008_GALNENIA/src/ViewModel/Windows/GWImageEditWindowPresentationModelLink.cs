using GALNENIA.Utility;
using System.Collections.ObjectModel;
using System.Linq;
using galnenia.view_model;
/*
 * Pairs a native image-editing window presentation model with a managed link and lets managed code
 * subscribe to its change notifications. These cover affine transform, displayArea_gunit,
 * imageDraw_px, auxiliary draws, mouse cursor type and IsEnableClear, plus construction and
 * destruction. LinkFrom maps a native pointer to its paired link. Each static installer roots a
 * delegate in a static field and then passes an unmanaged function pointer for it to the matching
 * native install function.
 */
namespace GALNENIA.ViewModel.Windows
{
    using GALNENIA.Common;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Extends WindowPresentationModelLink; its CallbackDelegate parameters are stored as
    /// ObjectPresentationModelLink.CallbackDelegate, the same delegate type the other links use.
    /// </summary>
    public class GWImageEditWindowPresentationModelLink : WindowPresentationModelLink
    {
        public GWImageEditWindowPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Returns the existing link for a native window model, or null when given null; it never
        /// constructs a link.
        /// </summary>
        public static GWImageEditWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<GWImageEditWindowPresentationModelLink>(presentationModel);
        }

        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The static field keeps the delegate reachable for as long as native code may call
            // the function pointer made from it. Installing again replaces the field and lets the
            // old delegate be collected.
            constructedDelegate_ = @delegate;
            // A null delegate makes this throw ArgumentNullException, so the native install call
            // below is skipped.
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.GWImageEditWindowPresentationModelBase_cli_method.install_constructed_callback(icep.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.GWImageEditWindowPresentationModelBase_cli_method.install_destructing_callback(icep.ToPointer());
        }

        /// <summary>
        /// Each installer from here on covers a single window property and never affects the
        /// delegates stored for the others.
        /// </summary>
        public static unsafe void InstallAffineTransformChangedDelegate(CallbackDelegate @delegate)
        {
            affineTransformChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.GWImageEditWindowPresentationModelBase_cli_method.install_affine_transform_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallDisplayArea_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            displayArea_gunitChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.GWImageEditWindowPresentationModelBase_cli_method.install_display_area_gunit_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallImageDraw_pxChangedDelegate(CallbackDelegate @delegate)
        {
            imageDraw_pxChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.GWImageEditWindowPresentationModelBase_cli_method.install_image_draw_px_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallAuxiliaryDrawsChangedDelegate(CallbackDelegate @delegate)
        {
            auxiliaryDrawsChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.GWImageEditWindowPresentationModelBase_cli_method.install_auxiliary_draws_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallMouseCursorTypeChangedDelegate(CallbackDelegate @delegate)
        {
            mouseCursorTypeChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.GWImageEditWindowPresentationModelBase_cli_method.install_mouse_cursor_type_changed_callback(icep.ToPointer());
        }

        public static unsafe void InstallIsEnableClearChangedDelegate(CallbackDelegate @delegate)
        {
            isEnableClearChangedDelegate_ = @delegate;
            IntPtr icep = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.GWImageEditWindowPresentationModelBase_cli_method.install_is_enable_clear_changed_callback(icep.ToPointer());
        }

        /// <summary>
        /// Eight static slots, one per installer, shared by every image-edit window model because
        /// registration is per type, not per instance.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate affineTransformChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate displayArea_gunitChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate imageDraw_pxChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate auxiliaryDrawsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate mouseCursorTypeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isEnableClearChangedDelegate_;

        private GWImageEditWindowPresentationModel GWImageEditWindowModel
        {
            get { return ModelAs<GWImageEditWindowPresentationModel>(); }
        }

        public AffineTransformPresentationModelLink AffineTransform
        {
            get { return LinkOf<AffineTransformPresentationModelLink>(GWImageEditWindowModel.AffineTransform); }
        }

        public ObservableCollection<RectDrawDoublePresentationModelLink> AuxiliaryDraws
        {
            get { return new ObservableCollection<RectDrawDoublePresentationModelLink>(GWImageEditWindowModel.AuxiliaryDraws.Select(LinkOf<RectDrawDoublePresentationModelLink>)); }
        }

        public RectDoublePresentationModelLink DisplayArea_gunit
        {
            get { return LinkOf<RectDoublePresentationModelLink>(GWImageEditWindowModel.DisplayArea_gunit); }
            set { GWImageEditWindowModel.DisplayArea_gunit = ModelOf<RectDoublePresentationModel>(value); }
        }

        public ImageDrawPresentationModelLink ImageDraw_px
        {
            get { return LinkOf<ImageDrawPresentationModelLink>(GWImageEditWindowModel.ImageDraw_px); }
        }

        public bool IsEnableClear
        {
            get { return GWImageEditWindowModel.IsEnableClear; }
        }

        public int MouseCursorType
        {
            get { return GWImageEditWindowModel.MouseCursorType; }
        }

        public void Ok()
        {
            GWImageEditWindowModel.Ok();
        }

        public void Cancel()
        {
            GWImageEditWindowModel.Cancel();
        }

        public void Clear()
        {
            GWImageEditWindowModel.Clear();
        }

        public void MouseDown(WinMouseEventData mouseEventData)
        {
            GWImageEditWindowModel.MouseDown(mouseEventData);
        }

        public void MouseDrag(WinMouseEventData mouseEventData)
        {
            GWImageEditWindowModel.MouseDrag(mouseEventData);
        }

        public void MouseDragEnd(WinMouseEventData mouseEventData)
        {
            GWImageEditWindowModel.MouseDragEnd(mouseEventData);
        }

        public void MouseLeave(WinMouseEventData mouseEventData)
        {
            GWImageEditWindowModel.MouseLeave(mouseEventData);
        }

        public void MouseUp(WinMouseEventData mouseEventData)
        {
            GWImageEditWindowModel.MouseUp(mouseEventData);
        }

        public void SystemDidChangeMonitorProfile()
        {
            GWImageEditWindowModel.SystemDidChangeMonitorProfile();
        }
    }
}
