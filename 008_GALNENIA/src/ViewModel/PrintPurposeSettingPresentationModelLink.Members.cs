using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

using galnenia.view_model;
using GALNENIA.ViewModel.Areas;
using GALNENIA.ViewModel.Windows;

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
