using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrintPurposeSettingPresentationModel"/>).</summary>
    public partial class PrintPurposeSettingPresentationModelLink
    {
        private PrintPurposeSettingPresentationModel PrintPurposeSettingModel
        {
            get { return ModelAs<PrintPurposeSettingPresentationModel>(); }
        }

        public string Name
        {
            get { return PrintPurposeSettingModel.Name; }
            set { PrintPurposeSettingModel.Name = value; }
        }
    }
}
