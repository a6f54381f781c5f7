/*
 * Exposes a rectangle drawing in the preview as read-only values for binding. Clip area,
 * destination, fill and stroke come back as link wrappers around the model's objects, while
 * thickness and stacking order come back as plain numbers. The one method asks the model to
 * rebuild its information items, which the collection property then copies on its next read.
 */
using System.Collections.ObjectModel;
using System.Linq;

using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PreviewRectDrawPresentationModel"/>).</summary>
    public partial class PreviewRectDrawPresentationModelLink
    {
        private PreviewRectDrawPresentationModel PreviewRectDrawModel
        {
            get { return ModelAs<PreviewRectDrawPresentationModel>(); }
        }

        public ClipAreaInfoPresentationModelLink ClipArea
        {
            get { return LinkOf<ClipAreaInfoPresentationModelLink>(PreviewRectDrawModel.ClipArea); }
        }

        public RectDoublePresentationModelLink DstRect
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PreviewRectDrawModel.DstRect); }
        }

        public RgbaColorPresentationModelLink Fill
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(PreviewRectDrawModel.Fill); }
        }

        /// <summary>
        /// A new copy on every read, in the model's order; changes made to the returned collection
        /// do not reach the model.
        /// </summary>
        public ObservableCollection<ItemContentPresentationModelLink> InformationDisplayItems
        {
            get { return new ObservableCollection<ItemContentPresentationModelLink>(PreviewRectDrawModel.InformationDisplayItems.Select(LinkOf<ItemContentPresentationModelLink>)); }
        }

        public RgbaColorPresentationModelLink Stroke
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(PreviewRectDrawModel.Stroke); }
        }

        /// <summary>
        /// An unsigned whole number, so a negative or fractional thickness cannot be represented
        /// here.
        /// </summary>
        public uint StrokeThickness
        {
            get { return PreviewRectDrawModel.StrokeThickness; }
        }

        public int ZIndex
        {
            get { return PreviewRectDrawModel.ZIndex; }
        }

        public void UpdateInformationDisplayItems()
        {
            PreviewRectDrawModel.UpdateInformationDisplayItems();
        }
    }
}
