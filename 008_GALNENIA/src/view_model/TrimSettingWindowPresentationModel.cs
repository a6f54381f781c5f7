/*
 * Holds the trim window's bindable state, its public entry points, and the callback pointers that
 * the GlobalMethods installers write. Each property setter hands its field and its static callback
 * to Set; the IsGuide and IsFixedAspectRatio setters also redraw or refit the frame when Set
 * returns true. Mouse, button and monitor-profile calls forward to Press, Drag, EndDrag, Apply,
 * ClearFrame and ShowImage in the other part of the class, which share trim_ and the drag fields.
 * Close goes through the parent only when that parent is a PreviewFloatingMenuPresentationModel.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class TrimSettingWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// These fields are static, so one installer call sets the pointer for every instance, and
        /// a later call replaces it.
        /// </summary>
        internal static IntPtr affineTransformChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr drawArea_gunitChangedCallback_;
        internal static IntPtr imageDraw_pxChangedCallback_;
        internal static IntPtr isEnableClearChangedCallback_;
        internal static IntPtr isEnableFixedAspectRatioChangedCallback_;
        internal static IntPtr isEnableGuideChangedCallback_;
        internal static IntPtr isFixedAspectRatioChangedCallback_;
        internal static IntPtr isGuideChangedCallback_;
        internal static IntPtr mouseCursorTypeChangedCallback_;
        internal static IntPtr trimRectDraws_gunitChangedCallback_;
        internal static IntPtr trimRectLines_gunitChangedCallback_;

        /// <summary>
        /// ShowImage swaps in new transform, area and image models and releases the old ones;
        /// DrawTrim replaces both lists and destructs the items of the old ones.
        /// </summary>
        private AffineTransformPresentationModel affineTransform_;
        private RectDoublePresentationModel drawArea_gunit_;
        private ImageDrawPresentationModel imageDraw_px_;
        /// <summary>
        /// The lists start empty rather than null, so the first DrawTrim hands DestructAll an empty
        /// list.
        /// </summary>
        private List<RectDrawDoublePresentationModel> trimRectDraws_gunit_ = new List<RectDrawDoublePresentationModel>();
        private List<LineDrawDoublePresentationModel> trimRectLines_gunit_ = new List<LineDrawDoublePresentationModel>();
        private bool isGuide_;
        private bool isFixedAspectRatio_;
        private bool isEnableGuide_;
        private bool isEnableFixedAspectRatio_;
        private bool isEnableClear_;
        /// <summary>
        /// A PreviewDrawing cursor code: a handle's cursor, CursorMove or CursorArrow from Drag
        /// when no drag runs, and CursorDefault from MouseLeave.
        /// </summary>
        private int mouseCursorType_;

        public AffineTransformPresentationModel AffineTransform
        {
            get { return affineTransform_; }
            set { Set(ref affineTransform_, value, affineTransformChangedCallback_); }
        }

        public RectDoublePresentationModel DrawArea_gunit
        {
            get { return drawArea_gunit_; }
            set { Set(ref drawArea_gunit_, value, drawArea_gunitChangedCallback_); }
        }

        public ImageDrawPresentationModel ImageDraw_px
        {
            get { return imageDraw_px_; }
            // A non-null ImageDraw_px is what DrawTrim, Press, FixAspectRatio and ClearFrame
            // check, so the frame does nothing until ShowImage has set it.
            set { Set(ref imageDraw_px_, value, imageDraw_pxChangedCallback_); }
        }

        public List<RectDrawDoublePresentationModel> TrimRectDraws_gunit
        {
            get { return trimRectDraws_gunit_; }
            set { Set(ref trimRectDraws_gunit_, value, trimRectDraws_gunitChangedCallback_); }
        }

        public List<LineDrawDoublePresentationModel> TrimRectLines_gunit
        {
            get { return trimRectLines_gunit_; }
            set { Set(ref trimRectLines_gunit_, value, trimRectLines_gunitChangedCallback_); }
        }

        public bool IsGuide
        {
            get { return isGuide_; }
            // The redraw adds or drops the lines at the frame's thirds.
            set { if (Set(ref isGuide_, value, isGuideChangedCallback_)) DrawTrim(); }
        }

        public bool IsFixedAspectRatio
        {
            get { return isFixedAspectRatio_; }
            // Turning it on shrinks the current frame to the slot's proportions inside itself;
            // turning it off leaves the frame as it is.
            set { if (Set(ref isFixedAspectRatio_, value, isFixedAspectRatioChangedCallback_)) FixAspectRatio(); }
        }

        public bool IsEnableGuide
        {
            get { return isEnableGuide_; }
            set { Set(ref isEnableGuide_, value, isEnableGuideChangedCallback_); }
        }

        public bool IsEnableFixedAspectRatio
        {
            get { return isEnableFixedAspectRatio_; }
            set { Set(ref isEnableFixedAspectRatio_, value, isEnableFixedAspectRatioChangedCallback_); }
        }

        public bool IsEnableClear
        {
            get { return isEnableClear_; }
            // DrawTrim sets this after every redraw: false exactly when the frame already equals
            // what Clear would give.
            set { Set(ref isEnableClear_, value, isEnableClearChangedCallback_); }
        }

        public int MouseCursorType
        {
            get { return mouseCursorType_; }
            set { Set(ref mouseCursorType_, value, mouseCursorTypeChangedCallback_); }
        }

        /// <summary>
        /// The window owns its image transform and drawing area, each announced through its Constructed
        /// callback; the image and the trimming frame stay empty until Load takes up the slot.
        /// </summary>
        public TrimSettingWindowPresentationModel()
        {
            // ShowImage later replaces both models and releases these.
            affineTransform_ = Construct(new AffineTransformPresentationModel());
            drawArea_gunit_ = Construct(new RectDoublePresentationModel());
        }

        /// <summary>A press on the frame starts moving it, on a handle resizing it.</summary>
        public void MouseDown(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            // A drag starts only when an image is shown and the press lands on a handle or inside
            // the frame.
            Press(mouseEventData);
        }

        /// <summary>Moves or resizes the frame while the left button is held; otherwise sets the cursor.</summary>
        public void MouseDrag(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            // Offsets are taken from the press point, not from the previous event: a frame at X 50
            // pressed at X 100 and dragged to X 130 moves to X 80, unless that would leave the
            // image.
            Drag(mouseEventData);
        }

        public void MouseUp(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            // Mouse up, drag end and leave all end a drag the same way, forgetting the handle.
            EndDrag();
        }

        public void MouseDragEnd(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            EndDrag();
        }

        public void MouseLeave(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            EndDrag();
            // Leaving the window drops the move or resize cursor.
            MouseCursorType = PreviewDrawing.CursorDefault;
        }

        /// <summary>Makes the frame the slot's trim (one undo step) and closes the window through the preview floating menu that opened it.</summary>
        public void Ok()
        {
            // Apply writes the trim before the window closes; it adds no undo step when the trim
            // is unchanged or the slot is gone, and Close runs either way.
            Apply();
            Close();
        }

        /// <summary>Closes the window through the preview floating menu that opened it.</summary>
        public void Cancel()
        {
            Close();
        }

        /// <summary>Gives the frame the whole image back (the largest part of the slot's proportions when IsFixedAspectRatio).</summary>
        public void Clear()
        {
            // With no image shown, Clear leaves the frame alone.
            ClearFrame();
        }

        /// <summary>Draws the image again for the new monitor profile.</summary>
        public void SystemDidChangeMonitorProfile()
        {
            // trim_ is kept as fractions of the image, so the frame lands on the same part of the
            // redrawn image even if the image's size changes.
            ShowImage();
        }

        private void Close()
        {
            // Any other parent, or none, leaves the window open.
            var owner = Parent as PreviewFloatingMenuPresentationModel;
            if (owner != null)
            {
                owner.CloseTrimSettingWindow();
            }
        }

        /// <summary>
        /// Hands the base class this type's own static pointers.
        /// </summary>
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
    internal static partial class GlobalMethods
    {
        /// <summary>
        /// Unsuffixed installs Constructed and _0 Destructing; _1 to _5 the transform, area, image,
        /// frame-rectangle and guide-line callbacks; _6 to _11 IsGuide, IsFixedAspectRatio,
        /// IsEnableGuide, IsEnableFixedAspectRatio, IsEnableClear and MouseCursorType.
        /// </summary>
        internal static unsafe void TrimSettingWindowPresentationModelLink(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_0(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_1(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.affineTransformChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_10(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isEnableClearChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_11(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.mouseCursorTypeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_2(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.drawArea_gunitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_3(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.imageDraw_pxChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_4(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.trimRectDraws_gunitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_5(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.trimRectLines_gunitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_6(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isGuideChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_7(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isFixedAspectRatioChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_8(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isEnableGuideChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void TrimSettingWindowPresentationModelLink_9(void* callback)
        {
            galnenia.view_model.TrimSettingWindowPresentationModel.isEnableFixedAspectRatioChangedCallback_ = (IntPtr)callback;
        }
    }
}
