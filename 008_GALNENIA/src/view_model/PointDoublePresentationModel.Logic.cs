/*
 * Holds two double coordinates; each setter passes its field, the new value and that coordinate's
 * static changed-callback slot to Set.
 */
namespace galnenia.view_model
{
    public partial class PointDoublePresentationModel
    {
        private double x_;
        private double y_;

        public double X
        {
            get { return x_; }
            set { Set(ref x_, value, xChangedCallback_); }
        }

        public double Y
        {
            get { return y_; }
            set { Set(ref y_, value, yChangedCallback_); }
        }
    }
}
