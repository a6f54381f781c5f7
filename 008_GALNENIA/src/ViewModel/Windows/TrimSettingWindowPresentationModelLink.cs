/*
 * Links the trim setting window model to the view. Thirteen static callbacks are installed the
 * same way: constructed, destructing, and eleven property changes. Each delegate is stored in a
 * field and its function pointer is passed to a GlobalMethods entry, unsuffixed for constructed
 * and _0 to _11 after that in field order. The properties forward to the typed model and convert
 * nested model objects and lists into link objects. The three enable flags are read-only. Mouse
 * events and the Ok, Cancel, Clear and monitor profile commands go straight to the model. The
 * class declares only static fields, so all interaction state lives in the model.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GALNENIA.Utility;

namespace GALNENIA.ViewModel.Windows
{
    public class TrimSettingWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// These static fields keep each installed delegate reachable, which its function pointer
        /// requires. They are shared by every window instance.
        /// </summary>
        static private ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate affineTransformChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate drawArea_gunitChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate imageDraw_pxChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate trimRectDraws_gunitChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate trimRectLines_gunitChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isGuideChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isFixedAspectRatioChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isEnableGuideChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isEnableFixedAspectRatioChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isEnableClearChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate mouseCursorTypeChangedDelegate_;

        /// <summary>
        /// The model pointer goes to the WindowPresentationModelLink base. The callback types still
        /// come from ObjectPresentationModelLink.
        /// </summary>
        public TrimSettingWindowPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            constructedDelegate_ = del;
            // If del is null, GetFunctionPointerForDelegate throws ArgumentNullException after the
            // field has been cleared, and GlobalMethods is not called.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(constructedDelegate_);
            unsafe
            {
                // The unsafe block is required because ToPointer returns a void*.
                GlobalMethods.TrimSettingWindowPresentationModelLink(funcPtr.ToPointer());
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            destructingDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(destructingDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_0(funcPtr.ToPointer());
            }
        }
        public static void InstallAffineTransformChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            affineTransformChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(affineTransformChangedDelegate_);
            unsafe
            {
                // Affine transform is the first change callback and takes _1, since destructing
                // holds _0.
                GlobalMethods.TrimSettingWindowPresentationModelLink_1(funcPtr.ToPointer());
            }
        }
        public static void InstallDrawArea_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            drawArea_gunitChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(drawArea_gunitChangedDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_2(funcPtr.ToPointer());
            }
        }
        public static void InstallImageDraw_pxChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            imageDraw_pxChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(imageDraw_pxChangedDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_3(funcPtr.ToPointer());
            }
        }
        public static void InstallTrimRectDraws_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            trimRectDraws_gunitChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(trimRectDraws_gunitChangedDelegate_);
            unsafe
            {
                // Worked mapping: trimRectDraws_gunitChangedDelegate_ is field 5 counting
                // constructed as 0, so it uses _4.
                GlobalMethods.TrimSettingWindowPresentationModelLink_4(funcPtr.ToPointer());
            }
        }
        public static void InstallTrimRectLines_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            trimRectLines_gunitChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(trimRectLines_gunitChangedDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_5(funcPtr.ToPointer());
            }
        }
        public static void InstallIsGuideChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isGuideChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isGuideChangedDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_6(funcPtr.ToPointer());
            }
        }
        public static void InstallIsFixedAspectRatioChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isFixedAspectRatioChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isFixedAspectRatioChangedDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_7(funcPtr.ToPointer());
            }
        }
        public static void InstallIsEnableGuideChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isEnableGuideChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isEnableGuideChangedDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_8(funcPtr.ToPointer());
            }
        }
        /// <summary>
        /// These enable-flag callbacks exist even though the matching properties below have only
        /// getters. Nothing in this class writes those flags.
        /// </summary>
        public static void InstallIsEnableFixedAspectRatioChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isEnableFixedAspectRatioChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isEnableFixedAspectRatioChangedDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_9(funcPtr.ToPointer());
            }
        }
        public static void InstallIsEnableClearChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isEnableClearChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isEnableClearChangedDelegate_);
            unsafe
            {
                GlobalMethods.TrimSettingWindowPresentationModelLink_10(funcPtr.ToPointer());
            }
        }
        public static void InstallMouseCursorTypeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            mouseCursorTypeChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(mouseCursorTypeChangedDelegate_);
            unsafe
            {
                // mouseCursorTypeChangedDelegate_ is the last field, at position 12, which gives
                // the highest suffix, _11.
                GlobalMethods.TrimSettingWindowPresentationModelLink_11(funcPtr.ToPointer());
            }
        }

        /// <summary>
        /// Fetched through the base ModelAs on every access. No reference is kept in the link.
        /// </summary>
        private TrimSettingWindowPresentationModel TrimSettingWindowModel
        {
            get { return ModelAs<TrimSettingWindowPresentationModel>(); }
        }

        public AffineTransformPresentationModelLink AffineTransform
        {
            // The getter wraps the model's transform object with LinkOf, and the setter unwraps a
            // link with ModelOf before storing it in the model.
            get { return LinkOf<AffineTransformPresentationModelLink>(TrimSettingWindowModel.AffineTransform); }
            set { TrimSettingWindowModel.AffineTransform = ModelOf<AffineTransformPresentationModel>(value); }
        }

        public RectDoublePresentationModelLink DrawArea_gunit
        {
            // The same wrap-and-unwrap as AffineTransform, applied to the draw area rectangle.
            get { return LinkOf<RectDoublePresentationModelLink>(TrimSettingWindowModel.DrawArea_gunit); }
            set { TrimSettingWindowModel.DrawArea_gunit = ModelOf<RectDoublePresentationModel>(value); }
        }

        public ImageDrawPresentationModelLink ImageDraw_px
        {
            // The same wrap-and-unwrap, applied to the image draw object.
            get { return LinkOf<ImageDrawPresentationModelLink>(TrimSettingWindowModel.ImageDraw_px); }
            set { TrimSettingWindowModel.ImageDraw_px = ModelOf<ImageDrawPresentationModel>(value); }
        }

        public ObservableCollection<RectDrawDoublePresentationModelLink> TrimRectDraws_gunit
        {
            // Each read creates a new ObservableCollection of mapped links. Changing the returned
            // collection leaves the model untouched, so edits must be assigned back through the
            // setter.
            get { return new ObservableCollection<RectDrawDoublePresentationModelLink>(TrimSettingWindowModel.TrimRectDraws_gunit.Select(LinkOf<RectDrawDoublePresentationModelLink>)); }
            // Null turns into an empty list. Otherwise the links are mapped with ModelOf and
            // copied by ToList. For example, assigning two rect links stores a new two-item list,
            // and assigning null stores zero items.
            set { TrimSettingWindowModel.TrimRectDraws_gunit = value == null ? new List<RectDrawDoublePresentationModel>() : value.Select(ModelOf<RectDrawDoublePresentationModel>).ToList(); }
        }

        public ObservableCollection<LineDrawDoublePresentationModelLink> TrimRectLines_gunit
        {
            get { return new ObservableCollection<LineDrawDoublePresentationModelLink>(TrimSettingWindowModel.TrimRectLines_gunit.Select(LinkOf<LineDrawDoublePresentationModelLink>)); }
            // Behaves like TrimRectDraws_gunit but for line draws. Null becomes an empty list, and
            // otherwise a copied list is stored, so later changes to the passed collection do not
            // reach the model.
            set { TrimSettingWindowModel.TrimRectLines_gunit = value == null ? new List<LineDrawDoublePresentationModel>() : value.Select(ModelOf<LineDrawDoublePresentationModel>).ToList(); }
        }

        public bool IsGuide
        {
            get { return TrimSettingWindowModel.IsGuide; }
            // A plain pass-through of the model's guide flag.
            set { TrimSettingWindowModel.IsGuide = value; }
        }

        public bool IsFixedAspectRatio
        {
            get { return TrimSettingWindowModel.IsFixedAspectRatio; }
            set { TrimSettingWindowModel.IsFixedAspectRatio = value; }
        }

        /// <summary>
        /// Getter only: the view can read this flag but not set it through the link.
        /// </summary>
        public bool IsEnableGuide
        {
            get { return TrimSettingWindowModel.IsEnableGuide; }
        }

        public bool IsEnableFixedAspectRatio
        {
            get { return TrimSettingWindowModel.IsEnableFixedAspectRatio; }
        }

        public bool IsEnableClear
        {
            get { return TrimSettingWindowModel.IsEnableClear; }
        }

        /// <summary>
        /// The cursor type stays an int. This class does not map it to any cursor object.
        /// </summary>
        public int MouseCursorType
        {
            get { return TrimSettingWindowModel.MouseCursorType; }
            set { TrimSettingWindowModel.MouseCursorType = value; }
        }

        /// <summary>
        /// Each mouse handler forwards the event data object unchanged. Any press, drag or release
        /// state is kept by the model, because this class has no instance fields.
        /// </summary>
        public void MouseDown(WinMouseEventData mouseEventData)
        {
            TrimSettingWindowModel.MouseDown(mouseEventData);
        }

        public void MouseDrag(WinMouseEventData mouseEventData)
        {
            // Forwarded as is. Calling MouseDrag after MouseDown is up to the caller; nothing here
            // enforces it.
            TrimSettingWindowModel.MouseDrag(mouseEventData);
        }

        public void MouseUp(WinMouseEventData mouseEventData)
        {
            TrimSettingWindowModel.MouseUp(mouseEventData);
        }

        public void MouseDragEnd(WinMouseEventData mouseEventData)
        {
            // Forwarded unchanged, like the other mouse handlers.
            TrimSettingWindowModel.MouseDragEnd(mouseEventData);
        }

        public void MouseLeave(WinMouseEventData mouseEventData)
        {
            TrimSettingWindowModel.MouseLeave(mouseEventData);
        }

        /// <summary>
        /// Ok and Cancel return void, so this link reports no result to its caller.
        /// </summary>
        public void Ok()
        {
            TrimSettingWindowModel.Ok();
        }

        public void Cancel()
        {
            TrimSettingWindowModel.Cancel();
        }

        public void Clear()
        {
            // IsEnableClear is not checked before forwarding, so the call reaches the model
            // whatever that flag says.
            TrimSettingWindowModel.Clear();
        }

        public void SystemDidChangeMonitorProfile()
        {
            // Forwarded directly to the model with no arguments.
            TrimSettingWindowModel.SystemDidChangeMonitorProfile();
        }
    }
}
