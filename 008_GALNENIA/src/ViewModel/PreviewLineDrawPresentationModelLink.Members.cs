/*
 * Exposes a line drawing in the preview as read-only values for binding, all read from the model
 * on each access. The two end points and the stroke colour come back as link wrappers around the
 * model's objects, while thickness and stacking order pass through as plain numbers.
 */
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PreviewLineDrawPresentationModel"/>).</summary>
    public partial class PreviewLineDrawPresentationModelLink
    {
        private PreviewLineDrawPresentationModel PreviewLineDrawModel
        {
            get { return ModelAs<PreviewLineDrawPresentationModel>(); }
        }

        public PointDoublePresentationModelLink EndPoint
        {
            get { return LinkOf<PointDoublePresentationModelLink>(PreviewLineDrawModel.EndPoint); }
        }

        public PointDoublePresentationModelLink StartPoint
        {
            get { return LinkOf<PointDoublePresentationModelLink>(PreviewLineDrawModel.StartPoint); }
        }

        public RgbaColorPresentationModelLink Stroke
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(PreviewLineDrawModel.Stroke); }
        }

        /// <summary>
        /// A double here, unlike the unsigned integer thickness of the rectangle drawing.
        /// </summary>
        public double StrokeThickness
        {
            get { return PreviewLineDrawModel.StrokeThickness; }
        }

        public int ZIndex
        {
            get { return PreviewLineDrawModel.ZIndex; }
        }
    }
}
