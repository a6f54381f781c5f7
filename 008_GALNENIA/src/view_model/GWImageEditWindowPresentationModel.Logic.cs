using GALNENIA.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace galnenia.view_model
{
    public partial class GWImageEditWindowPresentationModel
    {
        private AffineTransformPresentationModel affineTransform_;
        private List<RectDrawDoublePresentationModel> auxiliaryDraws_ = new List<RectDrawDoublePresentationModel>();
        private RectDoublePresentationModel displayArea_gunit_;
        private ImageDrawPresentationModel imageDraw_px_;
        private bool isEnableClear_;
        private int mouseCursorType_;

        /// <summary>The view's size of the canvas's print, its longer side, in the window's units.</summary>
        private const double DisplaySize = 480;

        /// <summary>The cursor shown while the image is moved (the view's "size all").</summary>
        private const int MoveCursor = 2;

        private LayoutDocument document_;
        private DocumentSlot slot_;
        private PointF offset_;
        private SizeF imageSize_;
        private RectangleF cover_;
        private SizeF room_;
        private System.Windows.Point? dragFrom_;
        private PointF dragOffset_;

        public GWImageEditWindowPresentationModel()
        {
            DisplayArea_gunit = Construct(new RectDoublePresentationModel());
        }

        public AffineTransformPresentationModel AffineTransform
        {
            get { return affineTransform_; }
            set { Set(ref affineTransform_, value, affineTransformChangedCallback_); }
        }

        public List<RectDrawDoublePresentationModel> AuxiliaryDraws
        {
            get { return auxiliaryDraws_; }
            set { Set(ref auxiliaryDraws_, value, auxiliaryDrawsChangedCallback_); }
        }

        public RectDoublePresentationModel DisplayArea_gunit
        {
            get { return displayArea_gunit_; }
            set { Set(ref displayArea_gunit_, value, displayArea_gunitChangedCallback_); }
        }

        public ImageDrawPresentationModel ImageDraw_px
        {
            get { return imageDraw_px_; }
            set { Set(ref imageDraw_px_, value, imageDraw_pxChangedCallback_); }
        }

        public bool IsEnableClear
        {
            get { return isEnableClear_; }
            set { Set(ref isEnableClear_, value, isEnableClearChangedCallback_); }
        }

        public int MouseCursorType
        {
            get { return mouseCursorType_; }
            set { Set(ref mouseCursorType_, value, mouseCursorTypeChangedCallback_); }
        }

        /// <summary>Puts the image where it was moved, on every canvas of the image, as one undo step; the window closes.</summary>
        public void Ok()
        {
            if (slot_ != null)
            {
                int imageId = slot_.ImageId;
                var offset = offset_;
                document_.Modify(() =>
                {
                    foreach (var slot in document_.Pages.SelectMany(p => p.Slots).Where(s => s.GWFrame != null && s.ImageId == imageId))
                    {
                        slot.GWImageOffset = offset;
                    }
                });
            }
            // Closes through the floating menu, as Cancel does.
            Cancel();
        }

        public void Cancel()
        {
            // The preview floating menu, which opened it, closes it.
            (Parent as PreviewFloatingMenuPresentationModel)?.CloseGwImageEditWindow();
        }

        /// <summary>Centres the image on the canvas again.</summary>
        public void Clear()
        {
            offset_ = PointF.Empty;
            ShowImage();
        }

        public void MouseDown(WinMouseEventData mouseEventData)
        {
            if (slot_ == null)
            {
                return;
            }
            dragFrom_ = mouseEventData.Position;
            dragOffset_ = offset_;
            MouseCursorType = MoveCursor;
        }

        /// <summary>Moves the image with the mouse, as far as it still covers the canvas.</summary>
        public void MouseDrag(WinMouseEventData mouseEventData)
        {
            if (dragFrom_ == null)
            {
                return;
            }
            var from = dragFrom_.Value;
            offset_ = new PointF(Moved(dragOffset_.X, mouseEventData.Position.X - from.X, room_.Width),
                Moved(dragOffset_.Y, mouseEventData.Position.Y - from.Y, room_.Height));
            ShowImage();
        }

        public void MouseDragEnd(WinMouseEventData mouseEventData)
        {
            EndDrag();
        }

        public void MouseLeave(WinMouseEventData mouseEventData)
        {
            EndDrag();
        }

        public void MouseUp(WinMouseEventData mouseEventData)
        {
            MouseDrag(mouseEventData);
            EndDrag();
        }

        /// <summary>Draws the image again (for the new monitor profile).</summary>
        public void SystemDidChangeMonitorProfile()
        {
            if (slot_ != null)
            {
                MakeImage();
                ShowImage();
            }
        }

        /// <summary>
        /// Once the window is shown: the canvas of the selected slot (or of the current page) is
        /// drawn, its print and face outlined, with the image where it lies. The transform and the
        /// image draw are made here, after the window's Construct, as its view model takes them only
        /// through AffineTransformChanged and ImageDraw_pxChanged.
        /// </summary>
        public override void WindowLoaded()
        {
            base.WindowLoaded();
            AffineTransform = Construct(new AffineTransformPresentationModel());
            ImageDraw_px = Construct(new ImageDrawPresentationModel());
            document_ = MainWindowPresentationModel.Of(this).Document;
            slot_ = document_.SelectedSlots.FirstOrDefault(s => s.GWFrame != null)
                ?? (document_.CurrentPage == null ? null : document_.CurrentPage.Slots.FirstOrDefault(s => s.GWFrame != null));
            if (slot_ == null)
            {
                return;
            }
            var frame = slot_.GWFrame;
            float scale = (float)(DisplaySize / Math.Max(frame.PrintSize_100mm.Width, frame.PrintSize_100mm.Height));
            var print = new RectangleF(0, 0, frame.PrintSize_100mm.Width * scale, frame.PrintSize_100mm.Height * scale);
            cover_ = frame.CoverIn(print);
            DisplayArea_gunit.Width = print.Width;
            DisplayArea_gunit.Height = print.Height;
            AuxiliaryDraws = new List<RectDrawDoublePresentationModel> { Outline(print), Outline(frame.FaceIn(print)) };
            offset_ = slot_.GWImageOffset;
            MakeImage();
            ShowImage();
        }

        private RectDrawDoublePresentationModel Outline(RectangleF rect)
        {
            var draw = Construct(new RectDrawDoublePresentationModel());
            draw.DstRect_gunit.Left = rect.X;
            draw.DstRect_gunit.Top = rect.Y;
            draw.DstRect_gunit.Width = rect.Width;
            draw.DstRect_gunit.Height = rect.Height;
            draw.Stroke.Red = 255;
            draw.Stroke.Alpha = 255;
            draw.StrokeThickness = 1;
            draw.ZIndex = 1;
            return draw;
        }

        /// <summary>The slot's image as it prints (trimmed, turned, its colours as the preview shows them).</summary>
        private void MakeImage()
        {
            const string reflectColorKey = "OtherSettings.IsReflectColorAdjustInPreview";
            bool applyColor = PreferencesUtils.GetStringValue(reflectColorKey) == null || PreferencesUtils.GetBoolValue(reflectColorKey);
            using (var full = document_.ImageOf(slot_).LoadFull())
            using (var turned = PageRenderer.SlotImage(document_, slot_, full, applyColor))
            {
                var old = ImageDraw_px.ImageData as IDisposable;
                imageSize_ = turned.Size;
                ImageDraw_px.ImageData = DocumentImage.Scale(turned, (int)DisplaySize * 2);
                if (old != null)
                {
                    old.Dispose();
                }
            }
        }

        /// <summary>
        /// Places the image as the canvas shows it: scaled to cover the image's part of the print
        /// (the panels side by side), moved by the offset within the room left.
        /// </summary>
        private void ShowImage()
        {
            var frame = slot_.GWFrame;
            float scale = Math.Max(cover_.Width * frame.Panels / imageSize_.Width, cover_.Height / imageSize_.Height);
            var shown = new SizeF(imageSize_.Width * scale, imageSize_.Height * scale);
            room_ = new SizeF(shown.Width - cover_.Width * frame.Panels, shown.Height - cover_.Height);
            var rect = ImageDraw_px.DstRect;
            rect.Left = (int)Math.Round(cover_.X - slot_.GWPanel * cover_.Width - room_.Width * (offset_.X + 1) / 2);
            rect.Top = (int)Math.Round(cover_.Y - room_.Height * (offset_.Y + 1) / 2);
            rect.Width = (int)Math.Round(shown.Width);
            rect.Height = (int)Math.Round(shown.Height);
            IsEnableClear = offset_ != PointF.Empty;
        }

        /// <summary>An offset moved by a distance of the mouse over the room the image has (a move to the right shows more of its left).</summary>
        private static float Moved(float offset, double distance, float room)
        {
            return room < 1 ? 0 : (float)Math.Max(-1, Math.Min(1, offset - 2 * distance / room));
        }

        private void EndDrag()
        {
            dragFrom_ = null;
            MouseCursorType = 0;
        }
    }
}
