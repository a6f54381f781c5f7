using GALNENIA.Utility;
using System;
using System.Collections.Generic;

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

        public GWImageEditWindowPresentationModel()
        {
            AffineTransform = Construct(new AffineTransformPresentationModel());
            DisplayArea_gunit = Construct(new RectDoublePresentationModel());
            ImageDraw_px = Construct(new ImageDrawPresentationModel());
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

        public void Ok()
        {
            // Applying the edited image belongs to the editing work.
            throw new NotImplementedException();
        }

        public void Cancel()
        {
            // The preview floating menu, which opened it, closes it.
            (Parent as PreviewFloatingMenuPresentationModel)?.CloseGwImageEditWindow();
        }

        public void Clear()
        {
            // Clearing the edit belongs to the editing work.
            throw new NotImplementedException();
        }

        public void MouseDown(WinMouseEventData mouseEventData)
        {
            // Editing the image with the mouse belongs to the editing work.
            throw new NotImplementedException();
        }

        public void MouseDrag(WinMouseEventData mouseEventData)
        {
            // Editing the image with the mouse belongs to the editing work.
            throw new NotImplementedException();
        }

        public void MouseDragEnd(WinMouseEventData mouseEventData)
        {
            // Editing the image with the mouse belongs to the editing work.
            throw new NotImplementedException();
        }

        public void MouseLeave(WinMouseEventData mouseEventData)
        {
            // Editing the image with the mouse belongs to the editing work.
            throw new NotImplementedException();
        }

        public void MouseUp(WinMouseEventData mouseEventData)
        {
            // Editing the image with the mouse belongs to the editing work.
            throw new NotImplementedException();
        }

        public void SystemDidChangeMonitorProfile()
        {
            // Redrawing for the monitor profile belongs to the color work.
            throw new NotImplementedException();
        }
    }
}
