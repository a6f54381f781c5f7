/*
 * Holds the two text items under the preview, each made at construction and written through Set
 * with its own change pointer. Show puts the first information line on the left and joins the rest
 * on the right, three spaces apart.
 */
namespace galnenia.view_model
{
    public partial class PreviewInformationAreaPresentationModel
    {
        private PreviewInformationItemPresentationModel leftContentItem_;
        private PreviewInformationItemPresentationModel rightContentItem_;

        public PreviewInformationAreaPresentationModel()
        {
            LeftContentItem = Construct(new PreviewInformationItemPresentationModel());
            RightContentItem = Construct(new PreviewInformationItemPresentationModel());
        }

        public PreviewInformationItemPresentationModel LeftContentItem
        {
            get { return leftContentItem_; }
            set { Set(ref leftContentItem_, value, leftContentItemChangedCallback_); }
        }

        public PreviewInformationItemPresentationModel RightContentItem
        {
            get { return rightContentItem_; }
            set { Set(ref rightContentItem_, value, rightContentItemChangedCallback_); }
        }
    }
}
