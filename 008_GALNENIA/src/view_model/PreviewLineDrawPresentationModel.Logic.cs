/*
 * Holds one line in the preview: its two end points, its stroke colour and width, and its stacking
 * order. Each write goes through Set with that property's change pointer.
 */
namespace galnenia.view_model
{
    public partial class PreviewLineDrawPresentationModel
    {
        private PointDoublePresentationModel endPoint_;
        private PointDoublePresentationModel startPoint_;
        private RgbaColorPresentationModel stroke_;
        /// <summary>
        /// Width of the stroke, stored as a double so fractional widths are possible. The rectangle
        /// draw keeps its stroke width as a uint instead.
        /// </summary>
        private double strokeThickness_;
        private int zIndex_;

        /// <summary>
        /// Both points and the colour are made here, so a new line has objects that can be filled
        /// in place before anything is assigned.
        /// </summary>
        public PreviewLineDrawPresentationModel()
        {
            EndPoint = Construct(new PointDoublePresentationModel());
            StartPoint = Construct(new PointDoublePresentationModel());
            Stroke = Construct(new RgbaColorPresentationModel());
        }

        public PointDoublePresentationModel EndPoint
        {
            get { return endPoint_; }
            set { Set(ref endPoint_, value, endPointChangedCallback_); }
        }

        public PointDoublePresentationModel StartPoint
        {
            get { return startPoint_; }
            set { Set(ref startPoint_, value, startPointChangedCallback_); }
        }

        public RgbaColorPresentationModel Stroke
        {
            get { return stroke_; }
            set { Set(ref stroke_, value, strokeChangedCallback_); }
        }

        public double StrokeThickness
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
