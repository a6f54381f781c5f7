/*
 * Describes a line in gunit coordinates: two end points, a colour, a thickness, a dash pattern,
 * exclude areas and a z-index. Each setter hands the field, the value and its static change slot
 * to the base class's Set.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class LineDrawDoublePresentationModel
    {
        private double dashLength_gunit_;
        private double dashSpace_gunit_;
        private PointDoublePresentationModel endPoint_gunit_;
        private ExcludeAreaInfoPresentationModel excludeAreas_gunit_;
        private PointDoublePresentationModel startPoint_gunit_;
        private RgbaColorPresentationModel stroke_;
        /// <summary>
        /// Unsigned, so no negative thickness can be stored, whereas the dash length and dash space
        /// are doubles with no bound kept here.
        /// </summary>
        private uint strokeThickness_;
        /// <summary>
        /// Signed, so a line can be given a negative z-index.
        /// </summary>
        private int zIndex_;

        /// <summary>
        /// Builds the four child models with Construct and assigns them through the public setters.
        /// Even these first values therefore go through Set with their change slots, like any later
        /// replacement.
        /// </summary>
        public LineDrawDoublePresentationModel()
        {
            StartPoint_gunit = Construct(new PointDoublePresentationModel());
            EndPoint_gunit = Construct(new PointDoublePresentationModel());
            ExcludeAreas_gunit = Construct(new ExcludeAreaInfoPresentationModel());
            Stroke = Construct(new RgbaColorPresentationModel());
        }

        public double DashLength_gunit
        {
            get { return dashLength_gunit_; }
            set { Set(ref dashLength_gunit_, value, dashLength_gunitChangedCallback_); }
        }

        public double DashSpace_gunit
        {
            get { return dashSpace_gunit_; }
            set { Set(ref dashSpace_gunit_, value, dashSpace_gunitChangedCallback_); }
        }

        public PointDoublePresentationModel EndPoint_gunit
        {
            get { return endPoint_gunit_; }
            set { Set(ref endPoint_gunit_, value, endPoint_gunitChangedCallback_); }
        }

        public ExcludeAreaInfoPresentationModel ExcludeAreas_gunit
        {
            get { return excludeAreas_gunit_; }
            set { Set(ref excludeAreas_gunit_, value, excludeAreas_gunitChangedCallback_); }
        }

        public PointDoublePresentationModel StartPoint_gunit
        {
            get { return startPoint_gunit_; }
            set { Set(ref startPoint_gunit_, value, startPoint_gunitChangedCallback_); }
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
