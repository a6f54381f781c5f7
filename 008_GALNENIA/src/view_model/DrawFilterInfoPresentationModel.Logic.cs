/*
 * Describes a drawing filter: a rectangle for the draw area and an integer alpha for what lies
 * outside it.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class DrawFilterInfoPresentationModel
    {
        private RectDoublePresentationModel drawAreaRect_;
        private int outsideAlpha_;

        public DrawFilterInfoPresentationModel()
        {
            // Built through Construct at creation, so DrawAreaRect is not null before any caller
            // sets it.
            DrawAreaRect = Construct(new RectDoublePresentationModel());
        }

        public RectDoublePresentationModel DrawAreaRect
        {
            get { return drawAreaRect_; }
            set { Set(ref drawAreaRect_, value, drawAreaRectChangedCallback_); }
        }

        public int OutsideAlpha
        {
            get { return outsideAlpha_; }
            set { Set(ref outsideAlpha_, value, outsideAlphaChangedCallback_); }
        }
    }
}
