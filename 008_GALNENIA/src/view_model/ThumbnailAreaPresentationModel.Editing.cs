using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The thumbnails of the opened images, in the document's order, and their drag: the selected
    /// thumbnails are dragged (to another place in the area, or onto the preview); files dragged
    /// in from outside are the main window's.
    /// </summary>
    public partial class ThumbnailAreaPresentationModel
    {
        private readonly Dictionary<int, ThumbnailItemPresentationModel> itemsByImage_ = new Dictionary<int, ThumbnailItemPresentationModel>();

        /// <summary>The ids of the images whose thumbnails are selected, in the area's order.</summary>
        internal List<int> SelectedImageIds()
        {
            return arrangedThumbnailItems_.Where(i => i.IsSelected).Select(i => i.ImageID.Id).ToList();
        }

        /// <summary>
        /// Makes an item for each image that has none, ends those whose image is gone, puts them in
        /// the document's order and marks those shown on the current page.
        /// </summary>
        internal void RefreshItems(LayoutDocument document)
        {
            var page = document.CurrentPage;
            var items = new List<ThumbnailItemPresentationModel>();
            foreach (var image in document.Images)
            {
                ThumbnailItemPresentationModel item;
                if (!itemsByImage_.TryGetValue(image.Id, out item))
                {
                    item = Construct(new ThumbnailItemPresentationModel());
                    item.Show(image);
                    itemsByImage_[image.Id] = item;
                }
                item.IsShown = page != null && page.Slots.Any(s => s.ImageId == image.Id);
                items.Add(item);
            }
            var gone = itemsByImage_.Values.Except(items).ToList();
            if (!items.SequenceEqual(arrangedThumbnailItems_))
            {
                ArrangedThumbnailItems = items;
            }
            foreach (var item in gone)
            {
                itemsByImage_.Remove(item.ImageID.Id);
                item.Destruct();
            }
            // The list box lets a drag start only while it may sort: a single thumbnail can still be dragged onto the preview.
            CanSort = items.Count > 0;
        }

        /// <summary>A drag of the selected thumbnails: their places and image ids, to be moved or copied.</summary>
        private void PrepareDrag(DragEventDataPresentationModel dragEventData)
        {
            var indexes = Enumerable.Range(0, arrangedThumbnailItems_.Count).Where(i => arrangedThumbnailItems_[i].IsSelected).ToList();
            dragEventData.SourceType = DragSourceType.ThumbnailArea;
            dragEventData.ItemIndexes = indexes;
            dragEventData.ValidItemIndexes = indexes;
            dragEventData.ItemImageIds = indexes.Select(i => arrangedThumbnailItems_[i].ImageID.Id).ToList();
            dragEventData.AllowedEffects = indexes.Count > 0 ? DragDropEffects.Copy | DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>Thumbnails are moved to the place over which they are; files from outside are opened.</summary>
        private void AnswerDrag(DragEventDataPresentationModel dragEventData)
        {
            if (dragEventData.SourceType != DragSourceType.ThumbnailArea)
            {
                MainWindowPresentationModel.Of(this).DraggingOverImageFile(dragEventData);
                return;
            }
            bool canMove = dragEventData.DropIndex >= 0 && dragEventData.ItemImageIds.Count > 0;
            dragEventData.Effects = canMove ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void Drop(DragEventDataPresentationModel dragEventData)
        {
            if (dragEventData.SourceType != DragSourceType.ThumbnailArea)
            {
                MainWindowPresentationModel.Of(this).AcceptDropImageFile(dragEventData);
                return;
            }
            if (dragEventData.DropIndex >= 0 && dragEventData.ItemImageIds.Count > 0)
            {
                MainWindowPresentationModel.Of(this).MoveImages(dragEventData.ItemImageIds, dragEventData.DropIndex);
            }
        }
    }
}
