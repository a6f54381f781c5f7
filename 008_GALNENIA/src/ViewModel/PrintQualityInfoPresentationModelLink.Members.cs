using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrintQualityInfoPresentationModel"/>).</summary>
    public partial class PrintQualityInfoPresentationModelLink
    {
        private PrintQualityInfoPresentationModel PrintQualityInfoModel
        {
            get { return ModelAs<PrintQualityInfoPresentationModel>(); }
        }

        public bool IsEnabled
        {
            get { return PrintQualityInfoModel.IsEnabled; }
            set { PrintQualityInfoModel.IsEnabled = value; }
        }

        public string Name
        {
            get { return PrintQualityInfoModel.Name; }
            set { PrintQualityInfoModel.Name = value; }
        }
    }
}
