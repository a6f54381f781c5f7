/*
 * Holds an int Id and a string Name; each setter passes its field, the new value and that
 * property's static changed-callback slot to Set.
 */
namespace galnenia.view_model
{
    public partial class PositionTypePresentationModel
    {
        private int id_;
        private string name_;

        public int Id
        {
            get { return id_; }
            set { Set(ref id_, value, idChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }
    }
}
