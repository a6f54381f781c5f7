using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Input;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The mouse on the preview: a click selects the slot under the pointer (Ctrl adds it or takes
    /// it away), a drag moves the selected slots (while the layout area's Move slot is on) or resizes
    /// the single selected one by a handle (one undo step), a right click shows the menu that applies
    /// there; a thumbnail dropped on a slot puts its image into it.
    /// </summary>
    public partial class PreviewAreaPresentationModel
    {
        /// <summary>A slot is no smaller than this while it is resized, in 1/100 mm.</summary>
        private const float MinSlotSize_100mm = 500;

        /// <summary>The drag that a left press started: the handle (-1 to move), the press, the slots' rectangles then.</summary>
        private bool isDragPressed_;
        private bool isDragging_;
        private int dragHandle_ = -1;
        private PointF dragStart_100mm_;
        private readonly Dictionary<int, Rectangle> dragRects_ = new Dictionary<int, Rectangle>();

        private void Click(WinMouseEventData param)
        {
            EndDrag();
            var document = Document;
            var page = document == null ? null : document.CurrentPage;
            if (page == null)
            {
                return;
            }
            var point = ToPaper(param.Position);
            var selected = document.SelectedSlots;
            int handle = param.isLeftButtonClicked && selected.Count == 1 ? PreviewDrawing.HandleAt(ToView(selected[0].Rect_100mm), ToPointF(param.Position)) : -1;
            int index = handle >= 0 ? page.Slots.IndexOf(selected[0]) : SlotAt(page, point);
            if (handle < 0)
            {
                Select(document, page, index, param.isLeftButtonClicked && (param.Modifiers & ModifierKeys.Control) != 0);
            }
            if (param.isLeftButtonClicked && index >= 0 && page.Slots[index].IsSelected && (handle >= 0 || document.IsMoveSlotEnabled))
            {
                isDragPressed_ = true;
                dragHandle_ = handle;
                dragStart_100mm_ = point;
                for (int i = 0; i < page.Slots.Count; i++)
                {
                    if (page.Slots[i].IsSelected && (handle < 0 || i == index))
                    {
                        dragRects_[i] = page.Slots[i].Rect_100mm;
                    }
                }
            }
            if (param.isRightButtonClicked)
            {
                MenuController.RightClickMenu.Show(param.Position.X, param.Position.Y, index >= 0);
            }
        }

        /// <summary>
        /// Selects the slot at an index (-1: none) alone or, with <paramref name="add"/>, adds it to
        /// the selection or takes it away. A plain click on a selected slot keeps the selection, to drag it.
        /// </summary>
        private static void Select(LayoutDocument document, DocumentPage page, int index, bool add)
        {
            if (index >= 0 && !add && page.Slots[index].IsSelected)
            {
                return;
            }
            bool changed = false;
            for (int i = 0; i < page.Slots.Count; i++)
            {
                var slot = page.Slots[i];
                bool isSelected = add ? slot.IsSelected != (i == index) : i == index;
                if (slot.IsSelected != isSelected)
                {
                    slot.IsSelected = isSelected;
                    changed = true;
                }
            }
            if (changed)
            {
                document.NotifyChanged();
            }
        }

        private void Drag(WinMouseEventData param)
        {
            var document = Document;
            var page = document == null ? null : document.CurrentPage;
            if (!isDragPressed_ || !param.isLeftButtonClicked || page == null)
            {
                EndDrag();
                MouseCursorType = CursorAt(param.Position);
                return;
            }
            var point = ToPaper(param.Position);
            float dx = point.X - dragStart_100mm_.X;
            float dy = point.Y - dragStart_100mm_.Y;
            if (!isDragging_)
            {
                if ((int)Math.Round(dx) == 0 && (int)Math.Round(dy) == 0)
                {
                    return;
                }
                document.StartContinuous();
                isDragging_ = true;
            }
            foreach (var pair in dragRects_)
            {
                if (pair.Key >= page.Slots.Count)
                {
                    continue;
                }
                var rect = dragHandle_ < 0
                    ? new RectangleF(pair.Value.X + dx, pair.Value.Y + dy, pair.Value.Width, pair.Value.Height)
                    : PreviewDrawing.Resize(pair.Value, dragHandle_, dx, dy, MinSlotSize_100mm);
                page.Slots[pair.Key].Rect_100mm = Rectangle.Round(rect);
            }
            document.NotifyChanged();
        }

        /// <summary>Ends the drag in progress, if any: its changes are one undo step.</summary>
        private void EndDrag()
        {
            if (isDragging_)
            {
                var document = Document;
                if (document != null)
                {
                    document.EndContinuous();
                }
            }
            isDragPressed_ = false;
            isDragging_ = false;
            dragHandle_ = -1;
            dragRects_.Clear();
        }

        private void ButtonUp(WinMouseEventData param)
        {
            EndDrag();
            MouseCursorType = CursorAt(param.Position);
        }

        /// <summary>The cursor over a point: a handle's, a move's over a selected slot, otherwise the arrow.</summary>
        private int CursorAt(System.Windows.Point position)
        {
            var document = Document;
            var page = document == null ? null : document.CurrentPage;
            if (page == null)
            {
                return PreviewDrawing.CursorArrow;
            }
            var selected = document.SelectedSlots;
            if (selected.Count == 1)
            {
                int handle = PreviewDrawing.HandleAt(ToView(selected[0].Rect_100mm), ToPointF(position));
                if (handle >= 0)
                {
                    return PreviewDrawing.CursorOfHandle(handle);
                }
            }
            int index = SlotAt(page, ToPaper(position));
            return index >= 0 && page.Slots[index].IsSelected && document.IsMoveSlotEnabled ? PreviewDrawing.CursorMove : PreviewDrawing.CursorArrow;
        }

        /// <summary>The index of the topmost slot under a point of the paper, -1 for none.</summary>
        private static int SlotAt(DocumentPage page, PointF point_100mm)
        {
            for (int i = page.Slots.Count - 1; i >= 0; i--)
            {
                if (((RectangleF)page.Slots[i].Rect_100mm).Contains(point_100mm))
                {
                    return i;
                }
            }
            return -1;
        }

        private static PointF ToPointF(System.Windows.Point point)
        {
            return new PointF((float)point.X, (float)point.Y);
        }

        /// <summary>
        /// Answers a drag, and with <paramref name="drop"/> takes it: a thumbnail over a slot of the
        /// preview may be dropped (copied) into it, elsewhere (<paramref name="overPreview"/> false:
        /// the rest of the main window) not; files from another application go to the main window,
        /// which opens them.
        /// </summary>
        internal void DragImage(DragEventDataPresentationModel data, bool drop, bool overPreview)
        {
            var mainWindow = MainWindowPresentationModel.Of(this);
            if (data == null || mainWindow == null)
            {
                return;
            }
            if (data.SourceType != DragSourceType.ThumbnailArea)
            {
                if (drop)
                {
                    mainWindow.AcceptDropImageFile(data);
                }
                else
                {
                    mainWindow.DraggingOverImageFile(data);
                }
                return;
            }
            var document = mainWindow.Document;
            var page = document.CurrentPage;
            var image = DraggedImage(document, data);
            int index = !overPreview || page == null || image == null || data.Position == null
                ? -1 : SlotAt(page, ToPaper(new System.Windows.Point(data.Position.X, data.Position.Y)));
            data.Effects = index >= 0 ? DragDropEffects.Copy : DragDropEffects.None;
            if (drop && index >= 0)
            {
                var slot = page.Slots[index];
                document.Modify(() =>
                {
                    slot.ImageId = image.Id;
                    slot.Trim = new RectangleF(0, 0, 1, 1);
                });
            }
        }

        /// <summary>The first image a thumbnail drag carries: by its id, or else by its place in the thumbnail list.</summary>
        private static DocumentImage DraggedImage(LayoutDocument document, DragEventDataPresentationModel data)
        {
            if (data.ItemImageIds.Count > 0)
            {
                return document.Images.Find(i => i.Id == data.ItemImageIds[0]);
            }
            if (data.ItemIndexes.Count > 0 && data.ItemIndexes[0] >= 0 && data.ItemIndexes[0] < document.Images.Count)
            {
                return document.Images[data.ItemIndexes[0]];
            }
            return null;
        }
    }
}
