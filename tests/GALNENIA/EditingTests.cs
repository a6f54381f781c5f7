/*
 * Drives document editing as the views would, through the main window, tool bar and thumbnail area
 * links. Results are read three ways: the thumbnail labels in shown order, the image in each
 * page's first slot, and a string snapshot of every slot. Each test opens its own EditorModels,
 * and images are opened by queuing the file dialog's answer. The undo test records a snapshot
 * after each change and walks undo and redo through them in both directions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;

using GALNENIA.ViewModel;
using galnenia.view_model;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>Editing the document through the main window's, tool bar's and thumbnail area's links.</summary>
    [Collection("GALNENIA presentation models")]
    public class EditingTests
    {
        private static string[] Labels(EditorModels editor)
        {
            return editor.MainWindow.ThumbnailArea.ArrangedThumbnailItems.Select(i => i.DisplayLabelContent).ToArray();
        }

        /// <summary>
        /// Reads only the first slot of each page, writing "-" when that slot holds no image, as
        /// after its thumbnail is deleted.
        /// </summary>
        private static string[] PageImages(EditorModels editor)
        {
            return editor.Document.Pages.Select(p => editor.Document.ImageOf(p.Slots[0]))
                .Select(i => i == null ? "-" : i.FileName).ToArray();
        }

        /// <summary>The pages, the current one and every slot (image, place, rotation, selection).</summary>
        private static string State(EditorModels editor)
        {
            var document = editor.Document;
            // The place comes from Rectangle's own ToString, so a selected unrotated slot reads
            // like "id@{X=300,Y=300,Width=10200,Height=14550}r0*". Equal strings mean the same
            // current page, slot order, places, rotations and selection.
            return document.CurrentPageIndex + ":" + string.Join("|", document.Pages.Select(p => string.Join(";",
                p.Slots.Select(s => s.ImageId + "@" + s.Rect_100mm + "r" + s.Rotation + (s.IsSelected ? "*" : "")))));
        }

        /// <summary>
        /// Of a.png, a text file named bad.png and b.jpg, only the two images get thumbnails and
        /// pages, and the bad file is named in one message after a line break. Opening only the bad
        /// file adds a second message and no undo step, which the single undo that then empties the
        /// document shows.
        /// </summary>
        [Fact]
        public void OpeningImagesAddsThumbnailsAndPagesAndReportsUnreadableFiles()
        {
            using (var editor = new EditorModels())
            {
                var a = editor.WriteImage("a.png", 60, 40, Color.Red);
                var b = editor.WriteImage("b.jpg", 40, 60, Color.Blue);
                var bad = Path.Combine(editor.Folder, "bad.png");
                File.WriteAllText(bad, "not an image");

                editor.OpenImages(a, bad, b);

                Assert.Equal(new[] { "a.png", "b.jpg" }, Labels(editor));
                var items = editor.MainWindow.ThumbnailArea.ArrangedThumbnailItems;
                Assert.Equal(new[] { true, false }, items.Select(i => i.IsShown));
                Assert.NotNull(EditorModels.ModelOf<ThumbnailItemPresentationModel>(items[0]).DisplayThumbnail);
                // Each thumbnail is filled once it is announced: its values reach its view model through their Changed.
                Assert.Equal(2, editor.Fired("ThumbnailItemPresentationModelLink.DisplayThumbnail"));
                Assert.Equal(new[] { "a.png", "b.jpg" }, PageImages(editor));
                Assert.Equal(2u, editor.MainWindow.ToolBarArea.TotalPageCount);
                Assert.Equal(1u, editor.MainWindow.ToolBarArea.CurrentPageNum);
                Assert.True(editor.MainWindow.CanOpenImageFile);
                Assert.Equal(new[] { "IDS_MAIN_APPNAME: IDS_MESSAGE_ERR_THERE_IS_UNSUPPORTED_FORMAT_IMAGE" + Environment.NewLine + "bad.png" }, editor.Messages);

                // Nothing readable: reported, and no undo step is left, so one undo removes the first open.
                editor.OpenImages(bad);
                Assert.StartsWith("IDS_MAIN_APPNAME: IDS_MESSAGE_ERR_ALL_IMAGES_ARE_UNSUPPORTED_FORMAT", editor.Messages[1]);
                editor.MainWindow.UndoAction();
                Assert.Empty(Labels(editor));
                Assert.Equal(0u, editor.MainWindow.ToolBarArea.TotalPageCount);
                Assert.False(editor.MainWindow.CanUndoAction);
            }
        }

        /// <summary>
        /// The write times set below give the date order b, c, a, and c is the only image taller
        /// than wide, so orientation puts it first. Reversing turns c, b, a into a, b, c, and the
        /// default order returns to the opening order c, a, b.
        /// </summary>
        [Fact]
        public void ThumbnailsSortDragAndDelete()
        {
            using (var editor = new EditorModels())
            {
                var c = editor.WriteImage("c.png", 40, 60, Color.Red);
                var a = editor.WriteImage("a.png", 60, 40, Color.Green);
                var b = editor.WriteImage("b.png", 60, 40, Color.Blue);
                File.SetLastWriteTime(b, new DateTime(2021, 1, 1));
                File.SetLastWriteTime(c, new DateTime(2021, 2, 1));
                File.SetLastWriteTime(a, new DateTime(2021, 3, 1));
                editor.OpenImages(c, a, b);
                var main = editor.MainWindow;
                Assert.True(main.CanSortByName);

                main.SortByName();
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, Labels(editor));
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, PageImages(editor));
                main.SortByDate();
                Assert.Equal(new[] { "b.png", "c.png", "a.png" }, Labels(editor));
                main.SortByOrientation();
                Assert.Equal(new[] { "c.png", "b.png", "a.png" }, Labels(editor));
                main.SortByReversing();
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, Labels(editor));
                main.SortByDefaults();
                Assert.Equal(new[] { "c.png", "a.png", "b.png" }, Labels(editor));

                // The selected thumbnail is dragged before the first one.
                var area = main.ThumbnailArea;
                Assert.False(main.CanDeleteThumbnail);
                // Selecting b, third in the default order, enables delete. Dragging it to index 0
                // is a move, and the pages follow the new order.
                area.ArrangedThumbnailItems[2].IsSelected = true;
                Assert.True(main.CanDeleteThumbnail);
                using (var drag = new DragEventDataPresentationModelLink())
                {
                    area.DraggingPrepare(drag);
                    Assert.Equal(new[] { area.ArrangedThumbnailItems[2].ImageID.Id }, drag.ItemImageIds);
                    drag.DropIndex = 0;
                    area.DraggingOver(drag);
                    Assert.Equal((int)DragDropEffects.Move, drag.Effects);
                    area.AcceptDrop(drag);
                }
                Assert.Equal(new[] { "b.png", "c.png", "a.png" }, Labels(editor));
                Assert.Equal(new[] { "b.png", "c.png", "a.png" }, PageImages(editor));

                // Deleting b's thumbnail removes the image but keeps its page, whose first slot
                // now reads "-".
                main.DeleteThumbnail();
                Assert.Equal(new[] { "c.png", "a.png" }, Labels(editor));
                Assert.Equal(new[] { "-", "c.png", "a.png" }, PageImages(editor));

                // Files dragged in from outside are opened.
                var d = editor.WriteImage("d.png", 30, 30, Color.Gray);
                using (var drop = new DragEventDataPresentationModelLink())
                {
                    // Outside files with all effects allowed are taken as a copy, unlike the move
                    // of an internal drag, and are added after the existing thumbnails.
                    drop.Files = new ObservableCollection<string> { d };
                    drop.AllowedEffects = (int)DragDropEffects.All;
                    area.DraggingOver(drop);
                    Assert.Equal((int)DragDropEffects.Copy, drop.Effects);
                    area.AcceptDrop(drop);
                }
                Assert.Equal(new[] { "c.png", "a.png", "d.png" }, Labels(editor));
            }
        }

        [Fact]
        public void SlotsAndPagesChangeTheDocumentAndUndoRedoRestoreEachState()
        {
            using (var editor = new EditorModels())
            {
                editor.OpenImages(editor.WriteImage("a.png", 60, 40, Color.Red), editor.WriteImage("b.png", 60, 40, Color.Blue));
                var main = editor.MainWindow;
                var toolBar = main.ToolBarArea;
                var slots = editor.Document.Pages[0].Slots;
                main.SelectAllSlot();
                Assert.True(main.CanCopySlot);
                Assert.False(main.CanBingToFront);
                var states = new List<string> { State(editor) };
                Action<Action> step = change =>
                {
                    change();
                    states.Add(State(editor));
                };

                // Copying, and the page navigation below, stay outside step because the test
                // expects neither to add an undo step. After the undo loop, one more undo must
                // remove the opening itself.
                main.CopySlot();
                step(main.PasteSlot);
                Assert.Equal(new[] { false, true }, slots.Select(s => s.IsSelected));
                // One left turn from 0 reads 3, so rotation wraps, and a right turn brings it back
                // to 0.
                step(main.RotateSlotLeft);
                Assert.Equal(3, slots[1].Rotation);
                step(main.RotateSlotRight);
                Assert.Equal(0, slots[1].Rotation);
                step(main.SendToBack);
                Assert.True(slots[0].IsSelected);
                Assert.False(main.CanSendToBack);
                Assert.True(main.CanBingToFront);
                // The new slot has the grid cell's size and is centred: x = 300 + (20400 - 10200)
                // / 2 = 5400 and y = 300 + (29100 - 14550) / 2 = 7575.
                step(main.CreateImageSlot);
                Assert.Equal(new Rectangle(5400, 7575, 10200, 14550), slots[2].Rect_100mm);
                // A4 portrait, printable 20400 x 29100 from (300, 300): a grid of 2 x 2 cells.
                step(toolBar.AutoArrangeSlots);
                // The third slot takes the lower left cell: x 300, y 300 + 14550 = 14850.
                Assert.Equal(new Rectangle(300, 14850, 10200, 14550), slots[2].Rect_100mm);
                step(main.AlignSlotHorizontalCenter);
                // Each centring moves only its own axis: horizontal centring sets x to 5400 and
                // keeps y at 14850, then vertical centring sets y to 7575.
                Assert.Equal(new Rectangle(5400, 14850, 10200, 14550), slots[2].Rect_100mm);
                step(main.AlignSlotVerticalCenter);
                Assert.Equal(new Rectangle(5400, 7575, 10200, 14550), slots[2].Rect_100mm);
                step(main.DeleteSlot);
                Assert.Equal(2, slots.Count);

                // Returning to page 1 before adding restores the current page of the last
                // snapshot.
                toolBar.GotoNextPage();
                Assert.Equal(2u, toolBar.CurrentPageNum);
                Assert.False(toolBar.IsGotoNextPageEnable);
                Assert.True(main.CanGotoPreviousPage);
                toolBar.GotoPreviousPage();
                // The new page goes after the current one and becomes current with no slots.
                // Deleting it leaves page 2, the b.png page, current.
                step(toolBar.PageAdd);
                Assert.Equal(3u, toolBar.TotalPageCount);
                Assert.Equal(2u, toolBar.CurrentPageNum);
                Assert.Empty(editor.Document.CurrentPage.Slots);
                step(toolBar.PageDelete);
                Assert.Equal(new[] { "a.png", "b.png" }, PageImages(editor));
                Assert.Equal(2u, toolBar.CurrentPageNum);

                // Walks back from the second-last snapshot to the first, one undo for each step.
                for (int i = states.Count - 2; i >= 0; i--)
                {
                    main.UndoAction();
                    Assert.Equal(states[i], State(editor));
                }
                main.UndoAction();
                Assert.Empty(Labels(editor));
                Assert.False(main.CanUndoAction);
                // The first redo restores the opening, and each later redo must bring back the
                // next snapshot in order.
                main.RedoAction();
                Assert.Equal(2, Labels(editor).Length);
                for (int i = 1; i < states.Count; i++)
                {
                    main.RedoAction();
                    Assert.Equal(states[i], State(editor));
                }
                Assert.False(main.CanRedoAction);
            }
        }
    }
}
