namespace galnenia.view_model
{
    /// <summary>The slot that a preview rectangle draw outlines (none for the paper and the frames), for its information.</summary>
    public partial class PreviewRectDrawPresentationModel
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
    }
}
