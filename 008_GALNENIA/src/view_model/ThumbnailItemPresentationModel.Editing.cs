namespace galnenia.view_model
{
    /// <summary>A thumbnail of an opened image: its id, its thumbnail bitmap and its file name.</summary>
    public partial class ThumbnailItemPresentationModel
    {
        /// <summary>Shows an image; called before the item is announced, so its view model reads all of it at once.</summary>
        internal void Show(DocumentImage image)
        {
            ImageID = Construct(new ImageIDPresentationModel { Id = image.Id });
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
