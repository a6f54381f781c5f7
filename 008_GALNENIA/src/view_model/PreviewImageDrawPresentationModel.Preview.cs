using System.Drawing;

namespace galnenia.view_model
{
    /// <summary>The slot that a preview image draw shows, for its information, and the bitmap it owns.</summary>
    public partial class PreviewImageDrawPresentationModel
    {
        /// <summary>The document and the slot drawn (set by the preview when it makes the draw).</summary>
        internal LayoutDocument Document { get; set; }
        internal DocumentSlot Slot { get; set; }

        private void ShowInformation()
        {
            var old = informationDisplayItems_;
            InformationDisplayItems = PreviewDrawing.InformationItems(Document, Slot, Construct);
            PreviewDrawing.DestructAll(old);
        }

        /// <summary>The slot's bitmap was rendered for this draw alone.</summary>
        protected override void OnDestructing()
        {
            var bitmap = imageData_ as Bitmap;
            if (bitmap != null)
            {
                bitmap.Dispose();
            }
        }
    }
}
