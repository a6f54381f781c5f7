namespace galnenia.view_model
{
    /// <summary>A thumbnail of an opened image: its id, its thumbnail bitmap and its file name.</summary>
    public partial class ThumbnailItemPresentationModel
    {
        /// <summary>Shows an image; called once the item is announced, so each value reaches its view model through its Changed.</summary>
        internal void Show(DocumentImage image)
        {
            var id = Construct(new ImageIDPresentationModel());
            id.Id = image.Id;
            ImageID = id;
            DisplayThumbnail = image.Thumbnail;
            DisplayLabelContent = image.FileName;
            Width = (uint)image.Thumbnail.Width;
        }

        /// <summary>The thumbnails' selection decides what DeleteThumbnail and a drag take.</summary>
        private void SelectionChanged()
        {
            var mainWindow = MainWindowPresentationModel.Of(this);
            if (mainWindow != null)
            {
                mainWindow.RefreshEditing();
            }
        }
    }
}
