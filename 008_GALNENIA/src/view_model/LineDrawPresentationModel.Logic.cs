/*
 * The 1/100 mm counterpart of the gunit line: points, colour, thickness and z-index, with no dash
 * pattern or exclude areas. Each setter passes its own change slot to Set.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class LineDrawPresentationModel
    {
        private PointPresentationModel endPoint_100mm_;
        private PointPresentationModel startPoint_100mm_;
        private RgbaColorPresentationModel stroke_;
        private uint strokeThickness_;
        private int zIndex_;

        /// <summary>
        /// Unlike the gunit line, only three child models are built here. All three are assigned
        /// through the setters, so each first assignment goes through Set with its change slot.
        /// </summary>
        public LineDrawPresentationModel()
        {
            StartPoint_100mm = Construct(new PointPresentationModel());
            EndPoint_100mm = Construct(new PointPresentationModel());
            Stroke = Construct(new RgbaColorPresentationModel());
        }

        public PointPresentationModel EndPoint_100mm
        {
            get { return endPoint_100mm_; }
            set { Set(ref endPoint_100mm_, value, endPoint_100mmChangedCallback_); }
        }

        public PointPresentationModel StartPoint_100mm
        {
            get { return startPoint_100mm_; }
            set { Set(ref startPoint_100mm_, value, startPoint_100mmChangedCallback_); }
        }

        public RgbaColorPresentationModel Stroke
        {
            get { return stroke_; }
            set { Set(ref stroke_, value, strokeChangedCallback_); }
        }

        public uint StrokeThickness
        {
            get { return strokeThickness_; }
            set { Set(ref strokeThickness_, value, strokeThicknessChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }
    }
}
