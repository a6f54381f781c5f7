using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PointDoublePresentationModel"/>).</summary>
    public partial class PointDoublePresentationModelLink
    {
        private PointDoublePresentationModel PointDoubleModel
        {
            get { return ModelAs<PointDoublePresentationModel>(); }
        }

        public double X
        {
            get { return PointDoubleModel.X; }
            set { PointDoubleModel.X = value; }
        }

        public double Y
        {
            get { return PointDoubleModel.Y; }
            set { PointDoubleModel.Y = value; }
        }
    }
}
