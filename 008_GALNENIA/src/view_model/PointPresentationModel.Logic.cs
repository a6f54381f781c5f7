/*
 * Holds two int coordinates; each setter passes its field, the new value and that coordinate's
 * static changed-callback slot to Set.
 */
namespace galnenia.view_model
{
    public partial class PointPresentationModel
    {
        private int x_;
        private int y_;

        public int X
        {
            get { return x_; }
            set { Set(ref x_, value, xChangedCallback_); }
        }

        public int Y
        {
            get { return y_; }
            set { Set(ref y_, value, yChangedCallback_); }
        }
    }
}
