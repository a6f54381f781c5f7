using System;
using System.Collections.Generic;
using System.Drawing;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The trim window: the selected slot's whole image (as ImageDraw_px, scaled to the window)
    /// with the trim frame over it. The mouse moves the frame or resizes it by its handles, within
    /// the image (keeping the slot's proportions when IsFixedAspectRatio); Clear gives the whole
    /// image back; Ok makes the frame the slot's trim in one undo step.
    /// </summary>
    public partial class TrimSettingWindowPresentationModel
    {
        /// <summary>The image's longer side in the window, and the room around it, in view units.</summary>
        private const int ImageViewSize = 480;
        private const float ImageMargin_gunit = 20;

        /// <summary>The frame is no smaller than this while it is resized, in view units.</summary>
        private const float MinFrameSize_gunit = 8;

        private static readonly RectangleF WholeImage = new RectangleF(0, 0, 1, 1);
        private static readonly Color FrameColor = Color.FromArgb(0x33, 0x99, 0xFF);

        private LayoutDocument document_;
        private int pageIndex_ = -1;
        private int slotIndex_ = -1;
        private SizeF imageSize_;

        /// <summary>The frame, as fractions of the image; and the slot's width over height as it lies on the image.</summary>
        private RectangleF trim_ = WholeImage;
        private float aspectRatio_ = 1;

        /// <summary>The drag that a press started: the handle (-1 to move), the press, the frame then.</summary>
        private bool isDragging_;
        private int dragHandle_ = -1;
        private PointF dragStart_;
        private RectangleF dragFrame_;

        /// <summary>Takes up the main window's single selected slot, if it shows an image.</summary>
        internal void Load()
        {
            document_ = MainWindowPresentationModel.Of(this).Document;
            var page = document_.CurrentPage;
            var selected = document_.SelectedSlots;
            if (page == null || selected.Count != 1 || document_.ImageOf(selected[0]) == null)
            {
                return;
            }
            var slot = selected[0];
            pageIndex_ = document_.CurrentPageIndex;
            slotIndex_ = page.Slots.IndexOf(slot);
            trim_ = slot.Trim;
            var rect = slot.Rect_100mm;
            if (rect.Width > 0 && rect.Height > 0)
            {
                aspectRatio_ = slot.Rotation % 2 == 0 ? (float)rect.Width / rect.Height : (float)rect.Height / rect.Width;
            }
            IsEnableGuide = true;
            IsEnableFixedAspectRatio = true;
            ShowImage();
        }

        /// <summary>The slot being trimmed, or null once it is gone.</summary>
        private DocumentSlot Slot
        {
            get
            {
                if (document_ == null || pageIndex_ < 0 || pageIndex_ >= document_.Pages.Count)
                {
                    return null;
                }
                var slots = document_.Pages[pageIndex_].Slots;
                return slotIndex_ >= 0 && slotIndex_ < slots.Count ? slots[slotIndex_] : null;
            }
        }

        /// <summary>The image (its colour settings applied if the preview shows them), where it lies and the room around it; then the frame.</summary>
        private void ShowImage()
        {
            var slot = Slot;
            var image = document_ == null ? null : document_.ImageOf(slot);
            if (image == null)
            {
                return;
            }
            var whole = slot.Clone();
            whole.Trim = WholeImage;
            whole.Rotation = 0;
            Bitmap shown;
            using (var full = image.LoadFull())
            using (var scaled = DocumentImage.Scale(full, ImageViewSize))
            {
                shown = PageRenderer.SlotImage(document_, whole, scaled, PreviewDrawing.IsOn("OtherSettings.IsReflectColorAdjustInPreview"));
            }
            imageSize_ = shown.Size;
            var draw = Construct(new ImageDrawPresentationModel());
            draw.ImageData = shown;
            draw.DstRect.Width = shown.Width;
            draw.DstRect.Height = shown.Height;
            draw.Alpha = 255;
            var oldDraw = ImageDraw_px;
            ImageDraw_px = draw;
            ReleaseImage(oldDraw);

            var affine = Construct(new AffineTransformPresentationModel());
            affine.OffsetX = ImageMargin_gunit;
            affine.OffsetY = ImageMargin_gunit;
            var oldAffine = AffineTransform;
            AffineTransform = affine;
            Release(oldAffine);
            var drawArea = Construct(new RectDoublePresentationModel());
            PreviewDrawing.SetRect(drawArea, new RectangleF(0, 0, imageSize_.Width + 2 * ImageMargin_gunit, imageSize_.Height + 2 * ImageMargin_gunit));
            var oldDrawArea = DrawArea_gunit;
            DrawArea_gunit = drawArea;
            Release(oldDrawArea);
            DrawTrim();
        }

        private static void ReleaseImage(ImageDrawPresentationModel draw)
        {
            if (draw == null)
            {
                return;
            }
            var bitmap = draw.ImageData as Bitmap;
            draw.Destruct();
            if (bitmap != null)
            {
                bitmap.Dispose();
            }
        }

        protected override void OnDestructing()
        {
            var bitmap = imageDraw_px_ == null ? null : imageDraw_px_.ImageData as Bitmap;
            if (bitmap != null)
            {
                bitmap.Dispose();
            }
        }

        /// <summary>The image in the window, in view units.</summary>
        private RectangleF ImageBounds
        {
            get { return new RectangleF(ImageMargin_gunit, ImageMargin_gunit, imageSize_.Width, imageSize_.Height); }
        }

        /// <summary>The frame in the window, in view units.</summary>
        private RectangleF Frame
        {
            get
            {
                var bounds = ImageBounds;
                return new RectangleF(bounds.X + trim_.X * bounds.Width, bounds.Y + trim_.Y * bounds.Height, trim_.Width * bounds.Width, trim_.Height * bounds.Height);
            }
        }

        private void SetFrame(RectangleF frame)
        {
            var bounds = ImageBounds;
            trim_ = new RectangleF((frame.X - bounds.X) / bounds.Width, (frame.Y - bounds.Y) / bounds.Height, frame.Width / bounds.Width, frame.Height / bounds.Height);
            DrawTrim();
        }

        /// <summary>What Clear gives back: the whole image, or the largest part of it of the slot's proportions.</summary>
        private RectangleF ClearedFrame
        {
            get { return IsFixedAspectRatio ? PageRenderer.FitInside(new SizeF(aspectRatio_, 1), ImageBounds) : ImageBounds; }
        }

        /// <summary>The frame and its handles; the guide's lines at its thirds when IsGuide.</summary>
        private void DrawTrim()
        {
            if (ImageDraw_px == null)
            {
                return;
            }
            var frame = Frame;
            var rects = new List<RectDrawDoublePresentationModel>();
            rects.Add(PreviewDrawing.RectDraw(Construct, frame, Color.Transparent, FrameColor, 2, 1));
            foreach (var centre in PreviewDrawing.HandleCentres(frame))
            {
                rects.Add(PreviewDrawing.RectDraw(Construct, PreviewDrawing.HandleRect(centre), Color.White, FrameColor, 1, 2));
            }
            var lines = new List<LineDrawDoublePresentationModel>();
            if (IsGuide)
            {
                for (int third = 1; third <= 2; third++)
                {
                    float x = frame.X + frame.Width * third / 3;
                    float y = frame.Y + frame.Height * third / 3;
                    lines.Add(GuideLine(new PointF(x, frame.Top), new PointF(x, frame.Bottom)));
                    lines.Add(GuideLine(new PointF(frame.Left, y), new PointF(frame.Right, y)));
                }
            }
            var oldRects = TrimRectDraws_gunit;
            var oldLines = TrimRectLines_gunit;
            TrimRectDraws_gunit = rects;
            TrimRectLines_gunit = lines;
            PreviewDrawing.DestructAll(oldRects);
            PreviewDrawing.DestructAll(oldLines);
            IsEnableClear = frame != ClearedFrame;
        }

        private LineDrawDoublePresentationModel GuideLine(PointF start, PointF end)
        {
            var line = Construct(new LineDrawDoublePresentationModel());
            line.StartPoint_gunit.X = start.X;
            line.StartPoint_gunit.Y = start.Y;
            line.EndPoint_gunit.X = end.X;
            line.EndPoint_gunit.Y = end.Y;
            PreviewDrawing.SetColor(line.Stroke, Color.White);
            line.StrokeThickness = 1;
            line.ZIndex = 1;
            return line;
        }

        private void Press(WinMouseEventData param)
        {
            var point = new PointF((float)param.Position.X, (float)param.Position.Y);
            var frame = Frame;
            dragHandle_ = PreviewDrawing.HandleAt(frame, point);
            isDragging_ = ImageDraw_px != null && (dragHandle_ >= 0 || frame.Contains(point));
            dragStart_ = point;
            dragFrame_ = frame;
        }

        private void Drag(WinMouseEventData param)
        {
            var point = new PointF((float)param.Position.X, (float)param.Position.Y);
            if (!isDragging_ || !param.isLeftButtonClicked)
            {
                isDragging_ = false;
                MouseCursorType = CursorAt(point);
                return;
            }
            float dx = point.X - dragStart_.X;
            float dy = point.Y - dragStart_.Y;
            var bounds = ImageBounds;
            RectangleF frame;
            if (dragHandle_ < 0)
            {
                frame = dragFrame_;
                frame.X = Math.Max(bounds.Left, Math.Min(frame.X + dx, bounds.Right - frame.Width));
                frame.Y = Math.Max(bounds.Top, Math.Min(frame.Y + dy, bounds.Bottom - frame.Height));
            }
            else
            {
                frame = PreviewDrawing.Resize(dragFrame_, dragHandle_, dx, dy, MinFrameSize_gunit);
                frame = IsFixedAspectRatio ? KeepAspectRatio(frame, dragHandle_) : RectangleF.Intersect(frame, bounds);
                // A frame of the slot's proportions that would leave the image stays where it was.
                if (!RectangleF.Inflate(bounds, 0.5f, 0.5f).Contains(frame))
                {
                    return;
                }
            }
            SetFrame(frame);
        }

        /// <summary>
        /// The resized frame brought to the slot's proportions: a side handle sets the other length
        /// about the frame's middle, a corner sets the height from the width; the far edges stay.
        /// </summary>
        private RectangleF KeepAspectRatio(RectangleF frame, int handle)
        {
            if (handle == 1 || handle == 5)
            {
                float width = frame.Height * aspectRatio_;
                return new RectangleF(frame.X + (frame.Width - width) / 2, frame.Y, width, frame.Height);
            }
            float height = frame.Width / aspectRatio_;
            if (handle == 3 || handle == 7)
            {
                return new RectangleF(frame.X, frame.Y + (frame.Height - height) / 2, frame.Width, height);
            }
            // The top corners keep the bottom edge, the bottom corners the top edge.
            float top = handle == 0 || handle == 2 ? frame.Bottom - height : frame.Top;
            return new RectangleF(frame.X, top, frame.Width, height);
        }

        private int CursorAt(PointF point)
        {
            var frame = Frame;
            int handle = PreviewDrawing.HandleAt(frame, point);
            if (handle >= 0)
            {
                return PreviewDrawing.CursorOfHandle(handle);
            }
            return frame.Contains(point) ? PreviewDrawing.CursorMove : PreviewDrawing.CursorArrow;
        }

        private void EndDrag()
        {
            isDragging_ = false;
            dragHandle_ = -1;
        }

        /// <summary>With IsFixedAspectRatio set, the frame takes the slot's proportions within itself.</summary>
        private void FixAspectRatio()
        {
            if (IsFixedAspectRatio && ImageDraw_px != null)
            {
                SetFrame(PageRenderer.FitInside(new SizeF(aspectRatio_, 1), Frame));
            }
        }

        private void ClearFrame()
        {
            if (ImageDraw_px != null)
            {
                SetFrame(ClearedFrame);
            }
        }

        /// <summary>Makes the frame the slot's trim, one undo step.</summary>
        private void Apply()
        {
            var slot = Slot;
            var trim = trim_;
            if (slot != null && slot.Trim != trim)
            {
                document_.Modify(() => slot.Trim = trim);
            }
        }
    }
}
