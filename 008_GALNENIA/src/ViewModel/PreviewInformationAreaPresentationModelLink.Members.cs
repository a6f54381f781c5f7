using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

using galnenia.view_model;
using GALNENIA.ViewModel.Areas;
using GALNENIA.ViewModel.Windows;

namespace GALNENIA.ViewModel.Areas
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PreviewInformationAreaPresentationModel"/>).</summary>
    public partial class PreviewInformationAreaPresentationModelLink
    {
        private PreviewInformationAreaPresentationModel PreviewInformationAreaModel
        {
            get { return ModelAs<PreviewInformationAreaPresentationModel>(); }
        }

        public PreviewInformationItemPresentationModelLink LeftContentItem
        {
            get { return LinkOf<PreviewInformationItemPresentationModelLink>(PreviewInformationAreaModel.LeftContentItem); }
        }

        public PreviewInformationItemPresentationModelLink RightContentItem
        {
            get { return LinkOf<PreviewInformationItemPresentationModelLink>(PreviewInformationAreaModel.RightContentItem); }
        }
    }
}
