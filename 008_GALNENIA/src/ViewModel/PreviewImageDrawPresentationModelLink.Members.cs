/*
 * Gives a read-only view of one image drawing in the preview, with every property get-only and
 * read from the model on each access. Nested rectangles and the filter are wrapped as links, and
 * the image is converted to a WPF BitmapSource through BitmapSourceOf. The one method asks the
 * model to rebuild its information items, and a later read of InformationDisplayItems copies the
 * rebuilt list.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;

using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PreviewImageDrawPresentationModel"/>).</summary>
    public partial class PreviewImageDrawPresentationModelLink
    {
        private PreviewImageDrawPresentationModel PreviewImageDrawModel
        {
            get { return ModelAs<PreviewImageDrawPresentationModel>(); }
        }

        public int Alpha
        {
            get { return PreviewImageDrawModel.Alpha; }
        }

        public DrawFilterInfoPresentationModelLink DrawFilter
        {
            get { return LinkOf<DrawFilterInfoPresentationModelLink>(PreviewImageDrawModel.DrawFilter); }
        }

        public RectDoublePresentationModelLink DstRect
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PreviewImageDrawModel.DstRect); }
        }

        public BitmapSource ImageData
        {
            get { return BitmapSourceOf(PreviewImageDrawModel.ImageData); }
        }

        /// <summary>
        /// A new collection is built on every read, so a binding sees changes to the model's items
        /// only when it reads this property again, for example after UpdateInformationDisplayItems.
        /// </summary>
        public ObservableCollection<ItemContentPresentationModelLink> InformationDisplayItems
        {
            get { return new ObservableCollection<ItemContentPresentationModelLink>(PreviewImageDrawModel.InformationDisplayItems.Select(LinkOf<ItemContentPresentationModelLink>)); }
        }

        public bool IsInscribed
        {
            get { return PreviewImageDrawModel.IsInscribed; }
        }

        public bool IsProgressing
        {
            get { return PreviewImageDrawModel.IsProgressing; }
        }

        public int RequestStatus
        {
            get { return PreviewImageDrawModel.RequestStatus; }
        }

        public int Rotate
        {
            get { return PreviewImageDrawModel.Rotate; }
        }

        /// <summary>
        /// Uses RectPresentationModelLink rather than the RectDouble link used by DstRect.
        /// </summary>
        public RectPresentationModelLink SrcRect
        {
            get { return LinkOf<RectPresentationModelLink>(PreviewImageDrawModel.SrcRect); }
        }

        public int ZIndex
        {
            get { return PreviewImageDrawModel.ZIndex; }
        }

        public void UpdateInformationDisplayItems()
        {
            PreviewImageDrawModel.UpdateInformationDisplayItems();
        }
    }
}
