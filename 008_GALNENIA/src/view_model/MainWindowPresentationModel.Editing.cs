using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// Editing the document: opening images, the thumbnails' order, pages, slots, undo and redo.
    /// Each change of the document is one undo step (<see cref="LayoutDocument.Modify"/>); the
    /// selection and the current page are announced without one. After every change the Can…
    /// flags, the tool bar's pages and the thumbnails are made again from the document.
    /// </summary>
    public partial class MainWindowPresentationModel
    {
        /// <summary>The thumbnail area's mode in which a drop lands where it is let go (006's ThumbnailAddingMode.INSERT).</summary>
        private const int ThumbnailAddingModeInsert = 1;

        partial void StartEditing()
        {
            Document.Changed += RefreshEditing;
            ThumbnailArea.ThumbnailAddingMode = ThumbnailAddingModeInsert;
            CanOpenImageFile = true;
            RefreshEditing();
        }

        /// <summary>Makes the thumbnails, the Can… flags and the tool bar's pages again from the document.</summary>
        internal void RefreshEditing()
        {
            var document = Document;
            var page = document.CurrentPage;
            bool hasPage = page != null;
            bool hasSelection = document.SelectedSlots.Count > 0;
            bool canSort = document.Images.Count > 1;

            ThumbnailArea.RefreshItems(document);
            CanDeleteThumbnail = ThumbnailArea.SelectedImageIds().Count > 0;
            CanSortByDefaults = canSort;
            CanSortByDate = canSort;
            CanSortByName = canSort;
            CanSortByOrientation = canSort;
            CanSortByReversing = canSort;

            CanPageAdd = true;
            CanPageDelete = hasPage;
            CanGotoPreviousPage = document.CurrentPageIndex > 0;
            CanGotoNextPage = hasPage && document.CurrentPageIndex < document.Pages.Count - 1;

            CanCreateImageSlot = hasPage;
            CanCopySlot = hasSelection;
            CanPasteSlot = hasPage && document.Clipboard.Count > 0;
            CanDeleteSlot = hasSelection;
            CanRotateSlotLeft = hasSelection;
            CanRotateSlotRight = hasSelection;
            CanBingToFront = hasSelection && !ZOrdered(page, true).SequenceEqual(page.Slots);
            CanSendToBack = hasSelection && !ZOrdered(page, false).SequenceEqual(page.Slots);
            CanAlignSlotCenter = hasSelection;
            CanAlignSlotHorizontalCenter = hasSelection;
            CanAlignSlotVerticalCenter = hasSelection;
            CanAutoArrangeSlots = hasPage && page.Slots.Count > 0;
            CanSelectAllSlot = hasPage && page.Slots.Any(s => !s.IsSelected);
            CanDeselectAllSlot = hasSelection;

            CanUndoAction = document.CanUndo;
            CanRedoAction = document.CanRedo;
            ToolBarArea.RefreshPages(this);
        }

        /// <summary>Asks for image files (several at once) and opens them.</summary>
        private void AskAndOpenImages()
        {
            var files = new List<string>();
            int filterIndex = 1;
            if (Services.ShowOpenFileDialog(this, files, Services.GetString("IDS_IMAGE_FILE_FILTER_IMAGES"), ref filterIndex, null, true))
            {
                OpenImages(files);
            }
        }

        /// <summary>
        /// Decodes each file and has the layout in force place the images read, as one undo step;
        /// the files that can't be read are skipped and reported together.
        /// </summary>
        private void OpenImages(IList<string> paths)
        {
            var added = new List<DocumentImage>();
            var failed = new List<string>();
            foreach (var path in paths)
            {
                try
                {
                    added.Add(Document.AddImage(path));
                }
                catch (Exception)
                {
                    failed.Add(Path.GetFileName(path));
                }
            }
            if (added.Count > 0)
            {
                // Decoded first, so that an open in which nothing could be read leaves no undo step.
                Document.Images.RemoveAll(added.Contains);
                Document.Modify(() =>
                {
                    Document.Images.AddRange(added);
                    Document.PlaceImages(added);
                });
            }
            if (failed.Count > 0)
            {
                var key = added.Count == 0 ? "IDS_MESSAGE_ERR_ALL_IMAGES_ARE_UNSUPPORTED_FORMAT" : "IDS_MESSAGE_ERR_THERE_IS_UNSUPPORTED_FORMAT_IMAGE";
                Services.ShowMessageBox(this, Services.GetString("IDS_MAIN_APPNAME"),
                    Services.GetString(key) + Environment.NewLine + string.Join(Environment.NewLine, failed),
                    MessageBox.Button.OK, MessageBox.Image.Warning, MessageBox.Result.OK);
            }
        }

        /// <summary>Files dragged in from outside are taken as a copy.</summary>
        private static void AnswerImageFileDrag(DragEventDataPresentationModel dragEventData)
        {
            bool canCopy = dragEventData.Files.Count > 0 && (dragEventData.AllowedEffects & DragDropEffects.Copy) != 0;
            dragEventData.Effects = canCopy ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>Removes the images of the selected thumbnails; the slots that showed them are emptied.</summary>
        private void DeleteSelectedImages()
        {
            var ids = ThumbnailArea.SelectedImageIds();
            if (ids.Count == 0)
            {
                return;
            }
            Document.Modify(() =>
            {
                Document.Images.RemoveAll(i => ids.Contains(i.Id));
                foreach (var slot in Document.Pages.SelectMany(p => p.Slots).Where(s => ids.Contains(s.ImageId)))
                {
                    slot.ImageId = 0;
                }
            });
        }

        /// <summary>Puts the images in a new order and lays them out again in it, as one undo step.</summary>
        private void SortImages(Func<List<DocumentImage>, IEnumerable<DocumentImage>> order)
        {
            Document.Modify(() =>
            {
                var sorted = order(Document.Images).ToList();
                Document.Images.Clear();
                Document.Images.AddRange(sorted);
                // The layout in force places them again in their new order.
                Document.Pages.Clear();
                Document.CurrentPageIndex = -1;
                Document.PlaceImages(sorted);
            });
        }

        /// <summary>The orders of the sort commands; each keeps the current order among equals.</summary>
        private static IEnumerable<DocumentImage> InOpenOrder(List<DocumentImage> images)
        {
            return images.OrderBy(i => i.OpenOrder);
        }

        private static IEnumerable<DocumentImage> ByDate(List<DocumentImage> images)
        {
            return images.OrderBy(i => i.Date);
        }

        private static IEnumerable<DocumentImage> ByName(List<DocumentImage> images)
        {
            return images.OrderBy(i => i.FileName, StringComparer.CurrentCultureIgnoreCase);
        }

        private static IEnumerable<DocumentImage> PortraitsFirst(List<DocumentImage> images)
        {
            return images.OrderBy(i => i.IsLandscape);
        }

        private static IEnumerable<DocumentImage> Reversed(List<DocumentImage> images)
        {
            return Enumerable.Reverse(images);
        }

        /// <summary>
        /// Moves images (a thumbnail drag) to the place before the thumbnail at
        /// <paramref name="dropIndex"/> of the order before the move, keeping their own order.
        /// </summary>
        internal void MoveImages(ICollection<int> imageIds, int dropIndex)
        {
            SortImages(images =>
            {
                var moved = images.Where(i => imageIds.Contains(i.Id)).ToList();
                var rest = images.Except(moved).ToList();
                int at = dropIndex - images.Take(dropIndex).Count(moved.Contains);
                rest.InsertRange(Math.Min(at, rest.Count), moved);
                return rest;
            });
        }

        /// <summary>Adds an empty page after the current one (or at the end while none is shown) and shows it.</summary>
        private void AddPage()
        {
            int at = Document.CurrentPage == null ? Document.Pages.Count : Document.CurrentPageIndex + 1;
            Document.Modify(() =>
            {
                Document.Pages.Insert(at, new DocumentPage());
                Document.CurrentPageIndex = at;
            });
        }

        /// <summary>Removes the current page; the next one (or the last) is shown.</summary>
        private void DeleteCurrentPage()
        {
            if (Document.CurrentPage == null)
            {
                return;
            }
            Document.Modify(() =>
            {
                Document.Pages.RemoveAt(Document.CurrentPageIndex);
                Document.CurrentPageIndex = Math.Min(Document.CurrentPageIndex, Document.Pages.Count - 1);
            });
        }

        /// <summary>Shows another page (not an undo step).</summary>
        private void GotoPage(int index)
        {
            if (index < 0 || index >= Document.Pages.Count)
            {
                return;
            }
            Document.CurrentPageIndex = index;
            Document.NotifyChanged();
        }

        /// <summary>Adds an empty slot of half the printable area in its middle, on top, selected alone.</summary>
        private void AddEmptySlot()
        {
            var page = Document.CurrentPage;
            if (page == null)
            {
                return;
            }
            var area = Document.PrintableArea_100mm;
            Document.Modify(() =>
            {
                page.Slots.ForEach(s => s.IsSelected = false);
                page.Slots.Add(new DocumentSlot
                {
                    Rect_100mm = new Rectangle(area.X + area.Width / 4, area.Y + area.Height / 4, area.Width / 2, area.Height / 2),
                    IsSelected = true,
                });
            });
        }

        /// <summary>Keeps copies of the selected slots (not an undo step: the document is unchanged).</summary>
        private void CopySelectedSlots()
        {
            var selected = Document.SelectedSlots;
            if (selected.Count == 0)
            {
                return;
            }
            Document.Clipboard.Clear();
            Document.Clipboard.AddRange(selected.Select(s => s.Clone()));
            Document.NotifyChanged();
        }

        /// <summary>Adds copies of the copied slots to the current page, on top, in their places; they become the selection.</summary>
        private void PasteSlots()
        {
            var page = Document.CurrentPage;
            if (page == null || Document.Clipboard.Count == 0)
            {
                return;
            }
            Document.Modify(() =>
            {
                page.Slots.ForEach(s => s.IsSelected = false);
                foreach (var copy in Document.Clipboard.Select(s => s.Clone()))
                {
                    copy.IsSelected = true;
                    page.Slots.Add(copy);
                }
            });
        }

        /// <summary>Changes each selected slot of the current page, as one undo step.</summary>
        private void ChangeSelectedSlots(Action<DocumentSlot> change)
        {
            var selected = Document.SelectedSlots;
            if (selected.Count == 0)
            {
                return;
            }
            Document.Modify(() => selected.ForEach(change));
        }

        /// <summary>Centres the selected slots on the printable area, across and/or down.</summary>
        private void AlignSelectedSlots(bool across, bool down)
        {
            var area = Document.PrintableArea_100mm;
            ChangeSelectedSlots(slot =>
            {
                var rect = slot.Rect_100mm;
                slot.Rect_100mm = new Rectangle(
                    across ? area.X + (area.Width - rect.Width) / 2 : rect.X,
                    down ? area.Y + (area.Height - rect.Height) / 2 : rect.Y,
                    rect.Width, rect.Height);
            });
        }

        /// <summary>The current page's slots with the selected ones on top (or at the bottom), each group in its order.</summary>
        private static List<DocumentSlot> ZOrdered(DocumentPage page, bool toFront)
        {
            var selected = page.Slots.Where(s => s.IsSelected);
            var others = page.Slots.Where(s => !s.IsSelected);
            return (toFront ? others.Concat(selected) : selected.Concat(others)).ToList();
        }

        /// <summary>Brings the selected slots to the top or sends them to the bottom.</summary>
        private void ChangeSlotOrder(bool toFront)
        {
            var page = Document.CurrentPage;
            if (Document.SelectedSlots.Count == 0)
            {
                return;
            }
            Document.Modify(() =>
            {
                var ordered = ZOrdered(page, toFront);
                page.Slots.Clear();
                page.Slots.AddRange(ordered);
            });
        }

        /// <summary>
        /// Lays the current page's slots out in a grid of equal cells over the printable area, in
        /// their order, with more cells along the longer side of the paper.
        /// </summary>
        private void ArrangeSlotsInGrid()
        {
            var page = Document.CurrentPage;
            if (page == null || page.Slots.Count == 0)
            {
                return;
            }
            var area = Document.PrintableArea_100mm;
            int count = page.Slots.Count;
            int across = (int)Math.Ceiling(Math.Sqrt(count));
            int down = (count + across - 1) / across;
            if (area.Height > area.Width)
            {
                int swap = across;
                across = down;
                down = swap;
            }
            Document.Modify(() =>
            {
                for (int i = 0; i < count; i++)
                {
                    int column = i % across;
                    int row = i / across;
                    page.Slots[i].Rect_100mm = new Rectangle(area.X + area.Width * column / across, area.Y + area.Height * row / down, area.Width / across, area.Height / down);
                }
            });
        }

        /// <summary>Selects or deselects every slot of the current page (not an undo step).</summary>
        private void SelectAllSlots(bool selected)
        {
            var page = Document.CurrentPage;
            if (page == null)
            {
                return;
            }
            page.Slots.ForEach(s => s.IsSelected = selected);
            Document.NotifyChanged();
        }
    }
}
