using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PointPresentationModel"/>).</summary>
    public partial class PointPresentationModelLink
    {
        private PointPresentationModel PointModel
        {
            get { return ModelAs<PointPresentationModel>(); }
        }

        public int X
        {
            get { return PointModel.X; }
            set { PointModel.X = value; }
        }

        public int Y
        {
            get { return PointModel.Y; }
            set { PointModel.Y = value; }
        }
    }
}
