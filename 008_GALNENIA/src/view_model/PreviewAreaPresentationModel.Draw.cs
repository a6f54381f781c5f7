using System;
using System.Collections.Generic;
using System.Drawing;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The preview's draw lists, made again from the main window's document after each change:
    /// the paper, the printable area, each slot with its image, the selection frames and the
    /// handles of a single selected slot. The _mm draws lie on the paper in 1/100 mm and reach the
    /// view through Affine_MtoV; the _gunit draws lie in view units. Each list is set anew (so its
    /// Changed callback fires) and the draws of the lists it replaces are ended.
    /// </summary>
    public partial class PreviewAreaPresentationModel
    {
        /// <summary>Free space around the paper, in view units.</summary>
        private const double PaperMargin_gunit = 20;

        /// <summary>The view's size until the view reports DisplayArea_gunit.</summary>
        private const double DefaultDisplayWidth_gunit = 800;
        private const double DefaultDisplayHeight_gunit = 600;

        /// <summary>A slot's preview bitmap is no longer than this on its longer side when it is drawn from a thumbnail.</summary>
        private const double MaxSlotBitmapSize = 640;

        private const int ZIndexPaper = 0;
        private const int ZIndexSlots = 10;
        private const int ZIndexSelection = 100000;

        private static readonly Color PaperColor = Color.White;
        private static readonly Color PaperLineColor = Color.FromArgb(0x80, 0x80, 0x80);
        private static readonly Color PrintableAreaColor = Color.FromArgb(0x99, 0xBB, 0xDD);
        private static readonly Color SlotLineColor = Color.FromArgb(0xA0, 0xA0, 0xA0);
        private static readonly Color EmptySlotColor = Color.FromArgb(0xE6, 0xE6, 0xE6);
        private static readonly Color SelectionColor = Color.FromArgb(0x33, 0x99, 0xFF);
        private static readonly Color PreviewBackgroundColor = Color.FromArgb(0xA0, 0xA0, 0xA0);

        /// <summary>View units per 1/100 mm, and where the paper's corner lies in the view.</summary>
        private double scale_ = ViewUnitsPer100mm;
        private double offsetX_ = PaperMargin_gunit;
        private double offsetY_ = PaperMargin_gunit;

        /// <summary>
        /// Adds the draws of what the page carries besides its slots (registration marks, header
        /// and footer text) to the lists being made; the layout area writes it. Each draw is made
        /// with this model's Construct; the preview ends it when the lists are made again.
        /// </summary>
        partial void AddPageExtras(LayoutDocument document, DocumentPage page, List<PreviewLineDrawPresentationModel> lines, List<PreviewTextDrawPresentationModel> texts);

        private LayoutDocument Document
        {
            get
            {
                var mainWindow = MainWindowPresentationModel.Of(this);
                return mainWindow == null ? null : mainWindow.Document;
            }
        }

        /// <summary>Takes up the document: the zoom presets, the background, the first draw, and a new draw after each change.</summary>
        internal void Start(LayoutDocument document)
        {
            var background = Construct(new RgbaColorPresentationModel());
            PreviewDrawing.SetColor(background, PreviewBackgroundColor);
            var old = BackgroundColor;
            BackgroundColor = background;
            Release(old);
            ShowZoomPresets();
            document.Changed += Redraw;
            Redraw();
        }

        /// <summary>Makes the draw lists of the current page again.</summary>
        public void Redraw()
        {
            var mainWindow = MainWindowPresentationModel.Of(this);
            if (mainWindow == null || IsDestructed)
            {
                return;
            }
            var document = mainWindow.Document;
            var page = document.CurrentPage;
            var paper = document.PaperSize_100mm;
            double displayWidth = DisplayArea_gunit != null && DisplayArea_gunit.Width > 0 ? DisplayArea_gunit.Width : DefaultDisplayWidth_gunit;
            double displayHeight = DisplayArea_gunit != null && DisplayArea_gunit.Height > 0 ? DisplayArea_gunit.Height : DefaultDisplayHeight_gunit;
            scale_ = ZoomScale(paper, displayWidth - 2 * PaperMargin_gunit, displayHeight - 2 * PaperMargin_gunit);
            offsetX_ = Math.Max(PaperMargin_gunit, (displayWidth - paper.Width * scale_) / 2);
            offsetY_ = Math.Max(PaperMargin_gunit, (displayHeight - paper.Height * scale_) / 2);

            var selected = document.SelectedSlots;
            var single = selected.Count == 1 ? selected[0] : null;
            MenuController.LeftClickMenu.Show(document, single, displayWidth, displayHeight);
            InformationArea.Show(document, single);

            var affine = Construct(new AffineTransformPresentationModel());
            affine.M11 = scale_;
            affine.M22 = scale_;
            affine.OffsetX = offsetX_;
            affine.OffsetY = offsetY_;
            var oldAffine = Affine_MtoV;
            Affine_MtoV = affine;
            Release(oldAffine);
            var drawArea = Construct(new RectDoublePresentationModel());
            PreviewDrawing.SetRect(drawArea, new RectangleF(0, 0, (float)(paper.Width * scale_ + 2 * offsetX_), (float)(paper.Height * scale_ + 2 * offsetY_)));
            var oldDrawArea = DrawArea_gunit;
            DrawArea_gunit = drawArea;
            Release(oldDrawArea);

            var rects = new List<PreviewRectDrawPresentationModel>();
            var images = new List<PreviewImageDrawPresentationModel>();
            var lines = new List<PreviewLineDrawPresentationModel>();
            var texts = new List<PreviewTextDrawPresentationModel>();
            var handles = new List<RectDrawDoublePresentationModel>();
            rects.Add(RectDraw(new Rectangle(Point.Empty, paper), PaperColor, PaperLineColor, 1, ZIndexPaper));
            if (document.Margin_100mm > 0 && PreviewDrawing.IsOn("OtherSettings.IsShowPrintableArea"))
            {
                rects.Add(RectDraw(document.PrintableArea_100mm, Color.Transparent, PrintableAreaColor, 1, ZIndexPaper + 1));
            }
            if (page != null)
            {
                bool applyColor = PreviewDrawing.IsOn("OtherSettings.IsReflectColorAdjustInPreview");
                bool highDefinition = PreferencesUtils.GetBoolValue("OtherSettings.IsShowUsingHightDefinition");
                for (int i = 0; i < page.Slots.Count; i++)
                {
                    var slot = page.Slots[i];
                    var frame = RectDraw(slot.Rect_100mm, slot.IsEmpty ? EmptySlotColor : Color.Transparent, SlotLineColor, 1, ZIndexSlots + 2 * i);
                    frame.Document = document;
                    frame.Slot = slot;
                    rects.Add(frame);
                    var image = document.ImageOf(slot);
                    if (image != null)
                    {
                        images.Add(ImageDraw(document, slot, image, applyColor, highDefinition, ZIndexSlots + 2 * i + 1));
                    }
                }
                foreach (var slot in selected)
                {
                    rects.Add(RectDraw(slot.Rect_100mm, Color.Transparent, SelectionColor, 2, ZIndexSelection));
                }
                if (single != null)
                {
                    foreach (var centre in PreviewDrawing.HandleCentres(ToView(single.Rect_100mm)))
                    {
                        handles.Add(PreviewDrawing.RectDraw(Construct, PreviewDrawing.HandleRect(centre), Color.White, SelectionColor, 1, ZIndexSelection + 1));
                    }
                }
                AddPageExtras(document, page, lines, texts);
            }

            var oldRects = PreviewRectDraws_mm;
            var oldImages = PreviewImageDraws_mm;
            var oldLines = PreviewLineDraws_mm;
            var oldTexts = PreviewTextDraws_mm;
            var oldHandles = AuxiliaryDraws_gunit;
            var oldAuxiliaryLines = AuxiliaryLineDraws_gunit;
            var oldIcons = IconDraws_gunit;
            var oldProgress = ProgressDraws_gunit;
            PreviewRectDraws_mm = rects;
            PreviewImageDraws_mm = images;
            PreviewLineDraws_mm = lines;
            PreviewTextDraws_mm = texts;
            AuxiliaryDraws_gunit = handles;
            AuxiliaryLineDraws_gunit = new List<LineDrawDoublePresentationModel>();
            IconDraws_gunit = new List<IconDrawPresentationModel>();
            ProgressDraws_gunit = new List<ProgressImageDrawPresentationModel>();
            PreviewDrawing.DestructAll(oldRects);
            PreviewDrawing.DestructAll(oldImages);
            PreviewDrawing.DestructAll(oldLines);
            PreviewDrawing.DestructAll(oldTexts);
            PreviewDrawing.DestructAll(oldHandles);
            PreviewDrawing.DestructAll(oldAuxiliaryLines);
            PreviewDrawing.DestructAll(oldIcons);
            PreviewDrawing.DestructAll(oldProgress);

            ShowZoom(mainWindow);
        }

        /// <summary>A rectangle on the paper (1/100 mm) in view units.</summary>
        private RectangleF ToView(RectangleF rect_100mm)
        {
            return new RectangleF((float)(rect_100mm.X * scale_ + offsetX_), (float)(rect_100mm.Y * scale_ + offsetY_),
                (float)(rect_100mm.Width * scale_), (float)(rect_100mm.Height * scale_));
        }

        /// <summary>A point of the view on the paper, in 1/100 mm.</summary>
        private PointF ToPaper(System.Windows.Point point)
        {
            return new PointF((float)((point.X - offsetX_) / scale_), (float)((point.Y - offsetY_) / scale_));
        }

        private PreviewRectDrawPresentationModel RectDraw(RectangleF rect_100mm, Color fill, Color stroke, uint thickness, int zIndex)
        {
            var draw = Construct(new PreviewRectDrawPresentationModel());
            PreviewDrawing.SetRect(draw.DstRect, rect_100mm);
            PreviewDrawing.SetColor(draw.Fill, fill);
            PreviewDrawing.SetColor(draw.Stroke, stroke);
            draw.StrokeThickness = thickness;
            draw.ZIndex = zIndex;
            return draw;
        }

        /// <summary>
        /// A slot's image as it prints (trimmed, turned, its frame and colour applied), drawn from
        /// its thumbnail, or in high definition from the whole image, no finer than its pixels.
        /// </summary>
        private PreviewImageDrawPresentationModel ImageDraw(LayoutDocument document, DocumentSlot slot, DocumentImage image, bool applyColor, bool highDefinition, int zIndex)
        {
            double scale;
            if (highDefinition)
            {
                // The image's trimmed, turned part as it is fitted in the slot at scale 1; at the scale
                // taken it is drawn at most at its own pixels.
                var trimmed = new SizeF(slot.Trim.Width * image.PixelWidth, slot.Trim.Height * image.PixelHeight);
                var pixels = slot.Rotation % 2 == 0 ? trimmed : new SizeF(trimmed.Height, trimmed.Width);
                var drawn = PageRenderer.FitInside(pixels, new RectangleF(PointF.Empty, slot.Rect_100mm.Size));
                scale = drawn.Width > 0 ? Math.Min(scale_, pixels.Width / drawn.Width) : scale_;
            }
            else
            {
                double longer = Math.Max(slot.Rect_100mm.Width, slot.Rect_100mm.Height);
                scale = longer > 0 ? Math.Min(scale_, MaxSlotBitmapSize / longer) : scale_;
            }
            Bitmap bitmap;
            using (var full = highDefinition ? image.LoadFull() : null)
            {
                bitmap = PageRenderer.RenderSlot(document, slot, full ?? image.Thumbnail, scale, applyColor);
            }
            var draw = Construct(new PreviewImageDrawPresentationModel());
            draw.Document = document;
            draw.Slot = slot;
            PreviewDrawing.SetRect(draw.DstRect, slot.Rect_100mm);
            draw.SrcRect.Width = bitmap.Width;
            draw.SrcRect.Height = bitmap.Height;
            CutToGWPreview(draw, slot, bitmap.Size);
            draw.Alpha = 255;
            draw.ZIndex = zIndex;
            // Last: its view model makes the image it shows from it, cut to SrcRect.
            draw.ImageData = bitmap;
            return draw;
        }
    }
}
