using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PreviewAreaPresentationModel
    {
        private AffineTransformPresentationModel affine_MtoV_;
        private List<RectDrawDoublePresentationModel> auxiliaryDraws_gunit_ = new List<RectDrawDoublePresentationModel>();
        private List<LineDrawDoublePresentationModel> auxiliaryLineDraws_gunit_ = new List<LineDrawDoublePresentationModel>();
        private RgbaColorPresentationModel backgroundColor_;
        private RectDoublePresentationModel displayArea_gunit_;
        private RectDoublePresentationModel drawArea_gunit_;
        private List<IconDrawPresentationModel> iconDraws_gunit_ = new List<IconDrawPresentationModel>();
        private PreviewInformationAreaPresentationModel informationArea_;
        private int isGWPreviewTypeSwitchVisibility_;
        private bool isGWPrintPreview_;
        private bool isGWWholePreview_ = true;
        private MenuControllerPresentationModel menuController_;
        private int mouseCursorType_;
        private List<PreviewImageDrawPresentationModel> previewImageDraws_mm_ = new List<PreviewImageDrawPresentationModel>();
        private List<PreviewLineDrawPresentationModel> previewLineDraws_mm_ = new List<PreviewLineDrawPresentationModel>();
        private List<PreviewRectDrawPresentationModel> previewRectDraws_mm_ = new List<PreviewRectDrawPresentationModel>();
        private List<PreviewTextDrawPresentationModel> previewTextDraws_mm_ = new List<PreviewTextDrawPresentationModel>();
        private List<ProgressImageDrawPresentationModel> progressDraws_gunit_ = new List<ProgressImageDrawPresentationModel>();

        public PreviewAreaPresentationModel()
        {
            Affine_MtoV = Construct(new AffineTransformPresentationModel());
            BackgroundColor = Construct(new RgbaColorPresentationModel());
            DisplayArea_gunit = Construct(new RectDoublePresentationModel());
            DrawArea_gunit = Construct(new RectDoublePresentationModel());
            InformationArea = Construct(new PreviewInformationAreaPresentationModel());
            MenuController = Construct(new MenuControllerPresentationModel());
        }

        public AffineTransformPresentationModel Affine_MtoV
        {
            get { return affine_MtoV_; }
            set { Set(ref affine_MtoV_, value, affine_MtoVChangedCallback_); }
        }

        public List<RectDrawDoublePresentationModel> AuxiliaryDraws_gunit
        {
            get { return auxiliaryDraws_gunit_; }
            set { Set(ref auxiliaryDraws_gunit_, value, auxiliaryDraws_gunitChangedCallback_); }
        }

        public List<LineDrawDoublePresentationModel> AuxiliaryLineDraws_gunit
        {
            get { return auxiliaryLineDraws_gunit_; }
            set { Set(ref auxiliaryLineDraws_gunit_, value, auxiliaryLineDraws_gunitChangedCallback_); }
        }

        public RgbaColorPresentationModel BackgroundColor
        {
            get { return backgroundColor_; }
            set { Set(ref backgroundColor_, value, backgroundColorChangedCallback_); }
        }

        /// <summary>The view's size, which the view reports as it changes: the preview is drawn anew to fit it.</summary>
        public RectDoublePresentationModel DisplayArea_gunit
        {
            get { return displayArea_gunit_; }
            set
            {
                if (Set(ref displayArea_gunit_, value, displayArea_gunitChangedCallback_))
                {
                    Redraw();
                }
            }
        }

        public RectDoublePresentationModel DrawArea_gunit
        {
            get { return drawArea_gunit_; }
            set { Set(ref drawArea_gunit_, value, drawArea_gunitChangedCallback_); }
        }

        public List<IconDrawPresentationModel> IconDraws_gunit
        {
            get { return iconDraws_gunit_; }
            set { Set(ref iconDraws_gunit_, value, iconDraws_gunitChangedCallback_); }
        }

        public PreviewInformationAreaPresentationModel InformationArea
        {
            get { return informationArea_; }
            set { Set(ref informationArea_, value, informationAreaChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int IsGWPreviewTypeSwitchVisibility
        {
            get { return isGWPreviewTypeSwitchVisibility_; }
            set { Set(ref isGWPreviewTypeSwitchVisibility_, value, isGWPreviewTypeSwitchVisibilityChangedCallback_); }
        }

        /// <summary>The switch's print area: a canvas slot is drawn as it prints. It and IsGWWholePreview exclude each other.</summary>
        public bool IsGWPrintPreview
        {
            get { return isGWPrintPreview_; }
            set
            {
                if (Set(ref isGWPrintPreview_, value, isGWPrintPreviewChangedCallback_))
                {
                    IsGWWholePreview = !value;
                }
            }
        }

        /// <summary>The switch's whole frame (on at first): a canvas slot is drawn as its face and wrapped sides. A change draws the preview anew.</summary>
        public bool IsGWWholePreview
        {
            get { return isGWWholePreview_; }
            set
            {
                if (Set(ref isGWWholePreview_, value, isGWWholePreviewChangedCallback_))
                {
                    IsGWPrintPreview = !value;
                    Redraw();
                }
            }
        }

        public MenuControllerPresentationModel MenuController
        {
            get { return menuController_; }
            set { Set(ref menuController_, value, menuControllerChangedCallback_); }
        }

        public int MouseCursorType
        {
            get { return mouseCursorType_; }
            set { Set(ref mouseCursorType_, value, mouseCursorTypeChangedCallback_); }
        }

        public List<PreviewImageDrawPresentationModel> PreviewImageDraws_mm
        {
            get { return previewImageDraws_mm_; }
            set { Set(ref previewImageDraws_mm_, value, previewImageDraws_mmChangedCallback_); }
        }

        public List<PreviewLineDrawPresentationModel> PreviewLineDraws_mm
        {
            get { return previewLineDraws_mm_; }
            set { Set(ref previewLineDraws_mm_, value, previewLineDraws_mmChangedCallback_); }
        }

        public List<PreviewRectDrawPresentationModel> PreviewRectDraws_mm
        {
            get { return previewRectDraws_mm_; }
            set { Set(ref previewRectDraws_mm_, value, previewRectDraws_mmChangedCallback_); }
        }

        public List<PreviewTextDrawPresentationModel> PreviewTextDraws_mm
        {
            get { return previewTextDraws_mm_; }
            set { Set(ref previewTextDraws_mm_, value, previewTextDraws_mmChangedCallback_); }
        }

        public List<ProgressImageDrawPresentationModel> ProgressDraws_gunit
        {
            get { return progressDraws_gunit_; }
            set { Set(ref progressDraws_gunit_, value, progressDraws_gunitChangedCallback_); }
        }

        /// <summary>Selects the slot under the pointer (Ctrl adds it); a right click shows the menu that applies there.</summary>
        public void MouseClick(GALNENIA.Utility.WinMouseEventData param)
        {
            Click(param);
        }

        /// <summary>Moves or resizes the selected slot while the left button is held; otherwise sets the cursor for what lies under the pointer.</summary>
        public void MouseDrag(GALNENIA.Utility.WinMouseEventData param)
        {
            Drag(param);
        }

        /// <summary>Ends a drag and sets the cursor.</summary>
        public void MouseUp(GALNENIA.Utility.WinMouseEventData param)
        {
            ButtonUp(param);
        }

        /// <summary>Ends a drag (the mouse capture is lost).</summary>
        public void MouseDragEnd(GALNENIA.Utility.WinMouseEventData param)
        {
            EndDrag();
        }

        /// <summary>The pointer left the preview: the default cursor.</summary>
        public void MouseLeave(GALNENIA.Utility.WinMouseEventData param)
        {
            MouseCursorType = PreviewDrawing.CursorDefault;
        }

        /// <summary>The pointer came over the preview: the cursor for what lies under it.</summary>
        public void MouseEnter(GALNENIA.Utility.WinMouseEventData param)
        {
            MouseCursorType = CursorAt(param.Position);
        }

        /// <summary>Answers a drag over the preview: a thumbnail may be dropped on a slot.</summary>
        public void DraggingOver(DragEventDataPresentationModel param)
        {
            DragImage(param, false, true);
        }

        /// <summary>Puts a dropped thumbnail's image into the slot under the pointer.</summary>
        public void AcceptDrop(DragEventDataPresentationModel param)
        {
            DragImage(param, true, true);
        }
    }
}
