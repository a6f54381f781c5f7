using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PositionTypePresentationModel"/>).</summary>
    public partial class PositionTypePresentationModelLink
    {
        private PositionTypePresentationModel PositionTypeModel
        {
            get { return ModelAs<PositionTypePresentationModel>(); }
        }

        public int Id
        {
            get { return PositionTypeModel.Id; }
        }

        public string Name
        {
            get { return PositionTypeModel.Name; }
        }
    }
}
