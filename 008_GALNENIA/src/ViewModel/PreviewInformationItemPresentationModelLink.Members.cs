using System.Windows;

using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PreviewInformationItemPresentationModel"/>).</summary>
    public partial class PreviewInformationItemPresentationModelLink
    {
        private PreviewInformationItemPresentationModel PreviewInformationItemModel
        {
            get { return ModelAs<PreviewInformationItemPresentationModel>(); }
        }

        public string Content
        {
            get { return PreviewInformationItemModel.Content; }
        }

        public Visibility IsVisibility
        {
            get { return (Visibility)PreviewInformationItemModel.IsVisibility; }
        }
    }
}
