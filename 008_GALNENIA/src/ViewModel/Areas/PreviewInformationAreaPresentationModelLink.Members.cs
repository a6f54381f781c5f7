/*
 * Exposes the preview information area model's two content items to binding. Each read resolves
 * the model through ModelAs and wraps the item with LinkOf. Both properties are read-only, so the
 * left and right items can be replaced only in the model.
 */
using galnenia.view_model;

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
