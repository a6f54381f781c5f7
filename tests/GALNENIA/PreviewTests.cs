/*
 * Drives the main window's preview area through its presentation-model link the way its views do.
 * The tests count property Changed notifications, read the drawing lists, send mouse and drag
 * events in view coordinates, and open the right-click menu, the floating menu and the trim
 * window. Paper positions in 1/100 mm are turned into view points with the scale and offsets of
 * Affine_MtoV. Mouse builds each event with the left button pressed unless told otherwise. Undo
 * steps are checked together with the slot rectangles, trims and image list they restore.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Areas;
using GALNENIA.ViewModel.Windows;
using galnenia.view_model;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>The preview driven through its links as its view models drive it: drawing, zoom, mouse, drop, menus and trim.</summary>
    [Collection("GALNENIA presentation models")]
    public class PreviewTests
    {
        /// <summary>
        /// Link properties whose Changed notifications are counted in the first test. Each must be
        /// announced at least once when an image is added.
        /// </summary>
        private static readonly string[] Lists =
        {
            "PreviewImageDraws_mm", "PreviewRectDraws_mm", "PreviewLineDraws_mm", "PreviewTextDraws_mm", "AuxiliaryDraws_gunit",
            "AuxiliaryLineDraws_gunit", "IconDraws_gunit", "ProgressDraws_gunit", "DrawArea_gunit", "Affine_MtoV",
        };

        /// <summary>Adds an image as the editing area's OpenImageFile will (until it is merged); its slot on the current page.</summary>
        private static DocumentSlot AddImage(EditorModels editor, string name, int width, int height)
        {
            editor.OpenImages(editor.WriteImage(name, width, height, Color.SteelBlue));
            // The new image is the last one in Images, and its slot is found on the current page
            // by its id.
            return SlotOf(editor, editor.Document.Images.Last().Id);
        }

        /// <summary>The slot of the current page that shows an image (undo replaces the slots with copies).</summary>
        private static DocumentSlot SlotOf(EditorModels editor, int imageId)
        {
            // First throws if no slot of the current page shows the image.
            return editor.Document.CurrentPage.Slots.First(s => s.ImageId == imageId);
        }

        /// <summary>A point of the paper (1/100 mm) in the view, through the preview's transform.</summary>
        private static System.Windows.Point ToView(PreviewAreaPresentationModelLink preview, double x, double y)
        {
            var affine = preview.Affine_MtoV;
            // Only the diagonal scale and the offsets are used. For example, at M11 = 96 / 2540, a
            // point 2540 units (one inch) from the paper's left edge lies 96 view units right of
            // OffsetX.
            return new System.Windows.Point(x * affine.M11 + affine.OffsetX, y * affine.M22 + affine.OffsetY);
        }

        private static System.Windows.Point Centre(PreviewAreaPresentationModelLink preview, Rectangle rect)
        {
            return ToView(preview, rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        }

        /// <summary>
        /// control sets the Control modifier, which the selection test uses to toggle a slot's
        /// selection.
        /// </summary>
        private static WinMouseEventData Mouse(System.Windows.Point position, bool left = true, bool right = false, bool control = false)
        {
            return new WinMouseEventData
            {
                Position = position,
                isLeftButtonClicked = left,
                isRightButtonClicked = right,
                Modifiers = control ? System.Windows.Input.ModifierKeys.Control : System.Windows.Input.ModifierKeys.None,
            };
        }

        [Fact]
        public void TheListsArriveWithTheSlotsImageInItsPlace()
        {
            using (var editor = new EditorModels())
            {
                var preview = editor.MainWindow.PreviewArea;
                // Notification counts taken before the image is added, so only the increases it
                // causes are checked.
                var before = Lists.Select(l => editor.Fired("PreviewAreaPresentationModelLink." + l)).ToArray();
                var slot = AddImage(editor, "a.png", 1200, 900);

                Assert.All(Lists.Select((l, i) => editor.Fired("PreviewAreaPresentationModelLink." + l) - before[i]), n => Assert.True(n > 0));
                var draw = Assert.Single(preview.PreviewImageDraws_mm);
                // The image is drawn exactly over its slot, with both rectangles in paper units of
                // 1/100 mm.
                Assert.Equal(new RectangleF(slot.Rect_100mm.X, slot.Rect_100mm.Y, slot.Rect_100mm.Width, slot.Rect_100mm.Height),
                    new RectangleF((float)draw.DstRect.Left, (float)draw.DstRect.Top, (float)draw.DstRect.Width, (float)draw.DstRect.Height));
                Assert.IsType<Bitmap>(EditorModels.ModelOf<PreviewImageDrawPresentationModel>(draw).ImageData);
                // The image reaches the draw's view model through its Changed, where the view model makes what it shows.
                Assert.NotEqual(0, editor.Fired("PreviewImageDrawPresentationModelLink.ImageData"));
                draw.UpdateInformationDisplayItems();
                // Filling the information items is triggered here by hand, and the first item
                // carries the file name.
                Assert.Equal("a.png", draw.InformationDisplayItems[0].Content);

                // The printable area is shown while its preference is missing, not once it is off.
                int withPrintableArea = preview.PreviewRectDraws_mm.Count;
                PreferencesUtils.SetValue("OtherSettings.IsShowPrintableArea", false);
                editor.Document.NotifyChanged();
                // Turning the printable area preference off and raising NotifyChanged removes
                // exactly one rectangle draw.
                Assert.Equal(withPrintableArea - 1, preview.PreviewRectDraws_mm.Count);

                // Zoomed in, the slot is drawn from its thumbnail up to 640 pixels on its longer side.
                editor.MainWindow.SetZoomPreset400();
                var bitmap = (Bitmap)EditorModels.ModelOf<PreviewImageDrawPresentationModel>(preview.PreviewImageDraws_mm.Single()).ImageData;
                // At the 400% preset the draw's bitmap is 640 pixels on its longer side, so a 1200
                // x 900 image drawn from its thumbnail is not shown at its full size.
                Assert.Equal(640, Math.Max(bitmap.Width, bitmap.Height));
            }
        }

        [Fact]
        public void InHighDefinitionALandscapeImageInAPortraitSlotIsDrawnAtItsOwnPixels()
        {
            using (var editor = new EditorModels())
            {
                var preview = editor.MainWindow.PreviewArea;
                var slot = AddImage(editor, "a.png", 1200, 800);
                // The 1200 x 800 image is landscape while its slot is portrait, so it fills the
                // slot's width and leaves transparent rows above and below.
                Assert.True(slot.Rect_100mm.Height > slot.Rect_100mm.Width);
                editor.MainWindow.SetZoomPreset400();
                // The image spans the slot's width; its height is what is opaque down the middle.
                Func<Size> drawn = () =>
                {
                    var bitmap = (Bitmap)EditorModels.ModelOf<PreviewImageDrawPresentationModel>(preview.PreviewImageDraws_mm.Single()).ImageData;
                    // The size actually covered: the bitmap's width, and the count of opaque
                    // pixels down the middle column as the height.
                    return new Size(bitmap.Width, Enumerable.Range(0, bitmap.Height).Count(y => bitmap.GetPixel(bitmap.Width / 2, y).A > 0));
                };
                var fromThumbnail = drawn();

                // High definition, from OK in the other settings: from the whole image, up to its 1200 x 800 pixels.
                editor.MainWindow.OpenOtherSettingsWindow();
                editor.MainWindow.OtherSettingsWindow.OtherSettingsInfo.IsShowUsingHightDefinition = true;
                // High definition takes effect only through the other settings window's OK.
                editor.MainWindow.OtherSettingsWindow.OK();
                var highDefinition = drawn();
                Assert.InRange(highDefinition.Width, 1199, 1201);
                // A pixel either way is allowed for rounding: the draw now comes from the whole
                // image at about its own 1200 x 800 pixels.
                Assert.InRange(highDefinition.Height, 799, 801);
                Assert.True(highDefinition.Width > fromThumbnail.Width && highDefinition.Height > fromThumbnail.Height);
            }
        }

        [Fact]
        public void AZoomPresetChangesTheTransformAndTheFlags()
        {
            using (var editor = new EditorModels())
            {
                var preview = editor.MainWindow.PreviewArea;
                var toolBar = editor.MainWindow.ToolBarArea;
                Assert.Equal(8, toolBar.ZoomPresetItems.Count);

                // The size that the view reports (as its view model hands it a rectangle of its own) is fitted at once.
                preview.DisplayArea_gunit = new RectDoublePresentationModelLink { Width = 1000, Height = 500 };
                Assert.Equal(1000, preview.DrawArea_gunit.Width, 3);
                Assert.Equal(500, preview.DrawArea_gunit.Height, 3);

                editor.MainWindow.SetZoomPreset100();
                // At 100%, one inch (2540 units of 1/100 mm) spans 96 view units, so M11 = 96 /
                // 2540, about 0.0378. The tool bar shows this preset as id 3.
                Assert.Equal(96.0 / 2540, preview.Affine_MtoV.M11, 9);
                Assert.Equal(3, toolBar.CurrentZoomPresetID);
                Assert.Equal("100%", toolBar.DisplayPreviewScaleString);

                // One zoom-in step from 100% gives 200%.
                toolBar.ZoomIn();
                Assert.Equal("200%", toolBar.DisplayPreviewScaleString);
                editor.MainWindow.SetZoomPreset400();
                Assert.False(toolBar.IsZoomInEnable);
                Assert.False(editor.MainWindow.CanZoomIn);
                editor.MainWindow.ZoomIn();
                // 400% is the last step up, so both zoom-in flags are off and ZoomIn leaves the
                // scale at 400%.
                Assert.Equal("400%", toolBar.DisplayPreviewScaleString);

                // A preset chosen in the tool bar's list.
                toolBar.CurrentZoomPresetID = 0;
                // Preset id 0 is 25%, the smallest step, so zoom out is disabled there.
                Assert.Equal(0.25 * 96 / 2540, preview.Affine_MtoV.M11, 9);
                Assert.False(toolBar.IsZoomOutEnable);
            }
        }

        [Fact]
        public void AClickSelectsAndADragMovesOrResizesASlotInOneUndoStep()
        {
            using (var editor = new EditorModels())
            {
                var preview = editor.MainWindow.PreviewArea;
                var slot = AddImage(editor, "a.png", 400, 300);
                var rect = slot.Rect_100mm;
                var centre = Centre(preview, rect);

                preview.MouseClick(Mouse(centre, control: true));
                Assert.True(slot.IsSelected);
                preview.MouseClick(Mouse(centre, control: true));
                // A Control-click toggles the selection: the first selects the slot, the second
                // deselects it.
                Assert.False(slot.IsSelected);

                preview.MouseClick(Mouse(centre));
                Assert.True(slot.IsSelected);
                // A plain click selects the slot, and eight auxiliary draws are shown for it.
                Assert.Equal(8, preview.AuxiliaryDraws_gunit.Count);
                preview.MouseDrag(Mouse(new System.Windows.Point(centre.X + 20, centre.Y)));
                preview.MouseDrag(Mouse(new System.Windows.Point(centre.X + 40, centre.Y)));
                preview.MouseUp(Mouse(new System.Windows.Point(centre.X + 40, centre.Y), left: false));
                // The expected movement in paper units is 40 view units divided by the scale. At
                // M11 = 96 / 2540 that would be about 1058, and a unit either way is allowed for
                // rounding.
                int moved = (int)Math.Round(40 / preview.Affine_MtoV.M11);
                Assert.InRange(slot.Rect_100mm.X - rect.X, moved - 1, moved + 1);
                Assert.Equal(rect.Size, slot.Rect_100mm.Size);

                editor.Document.Undo();
                slot = SlotOf(editor, slot.ImageId);
                // The two drag steps and the release undo together in one step.
                Assert.Equal(rect, slot.Rect_100mm);
                // The step before the drag is the opening of the image.
                editor.Document.Undo();
                // A second Undo removes the image that was opened before the drag.
                Assert.Empty(editor.Document.Images);
                editor.Document.Redo();
                // Redo brings the image back, and its slot is looked up again by id.
                slot = SlotOf(editor, slot.ImageId);

                // The bottom right handle resizes the slot; the top left corner stays.
                var corner = ToView(preview, rect.Right, rect.Bottom);
                preview.MouseClick(Mouse(corner));
                preview.MouseDrag(Mouse(new System.Windows.Point(corner.X - 30, corner.Y - 30)));
                // The corner drag is ended with MouseDragEnd rather than MouseUp. Moving the
                // corner up-left by 30 view units shrinks the slot, while its top-left corner
                // stays where it was.
                preview.MouseDragEnd(Mouse(corner, left: false));
                Assert.Equal(rect.Location, slot.Rect_100mm.Location);
                Assert.True(slot.Rect_100mm.Width < rect.Width && slot.Rect_100mm.Height < rect.Height);
            }
        }

        [Fact]
        public void AThumbnailDroppedOnAnEmptySlotFillsIt()
        {
            using (var editor = new EditorModels())
            {
                var preview = editor.MainWindow.PreviewArea;
                editor.OpenImages(editor.WriteImage("a.png", 400, 300, Color.SteelBlue), editor.WriteImage("b.png", 300, 400, Color.Orange));
                int secondId = editor.Document.Images[1].Id;
                // CreateImageSlot adds an empty slot, which is left as the only selected one.
                editor.MainWindow.CreateImageSlot();
                var empty = editor.Document.SelectedSlots.Single();

                var drag = new DragEventDataPresentationModelLink();
                drag.SourceType = (int)DragSourceType.ThumbnailArea;
                drag.ItemImageIds = new ObservableCollection<int> { secondId };
                var position = new PointDoublePresentationModelLink();
                // The drag data stands for a thumbnail-area drag of the second image. Its Position
                // object is kept, so setting X and Y below moves the drag.
                drag.Position = position;

                // Over the paper's margin no slot takes it.
                var outside = ToView(preview, 100, 100);
                position.X = outside.X;
                position.Y = outside.Y;
                preview.DraggingOver(drag);
                Assert.Equal((int)DragDropEffects.None, drag.Effects);

                var centre = Centre(preview, empty.Rect_100mm);
                position.X = centre.X;
                position.Y = centre.Y;
                preview.DraggingOver(drag);
                // Over the empty slot the drag is offered as a copy.
                Assert.Equal((int)DragDropEffects.Copy, drag.Effects);
                preview.AcceptDrop(drag);
                Assert.Equal(secondId, empty.ImageId);
                // The dropped image fills the empty slot, so two images are now drawn.
                Assert.Equal(2, preview.PreviewImageDraws_mm.Count);
            }
        }

        [Fact]
        public void TheRightClickMenuListsWhatAppliesAndItsDeleteRemovesTheSlot()
        {
            using (var editor = new EditorModels())
            {
                var preview = editor.MainWindow.PreviewArea;
                var slot = AddImage(editor, "a.png", 400, 300);
                var menu = preview.MenuController.RightClickMenu;

                // A right click on the paper's margin, with no slot under it, shows the menu with
                // its create-slot item.
                preview.MouseClick(Mouse(ToView(preview, 100, 100), left: false, right: true));
                Assert.True(menu.IsShow);
                Assert.Contains(menu.MenuList, i => i.Type == MenuItemPresentationModel.TypeCreateImageSlot);
                // Each item's type (TypeCreateImageSlot, 0, too) reaches its view model through its Changed, where its caption is made.
                Assert.Equal(menu.MenuList.Count, editor.Fired("MenuItemPresentationModelLink.Type"));

                preview.MouseClick(Mouse(Centre(preview, slot.Rect_100mm), left: false, right: true));
                // A right click on a slot also selects it, and the menu then offers Delete.
                Assert.True(slot.IsSelected);
                Assert.Contains(menu.MenuList, i => i.Type == MenuItemPresentationModel.TypeDelete);
                menu.SelectMenu(MenuItemPresentationModel.TypeDelete);
                Assert.False(menu.IsShow);
                // Choosing Delete hides the menu and removes the page's only slot.
                Assert.Empty(editor.Document.CurrentPage.Slots);
            }
        }

        [Fact]
        public void ATrimIsAppliedToTheSlot()
        {
            using (var editor = new EditorModels())
            {
                var preview = editor.MainWindow.PreviewArea;
                var slot = AddImage(editor, "a.png", 400, 300);
                preview.MouseClick(Mouse(Centre(preview, slot.Rect_100mm)));
                var floating = preview.MenuController.LeftClickMenu;
                // A left click on the slot shows the floating menu, and trimming is offered there.
                Assert.True(floating.IsVisible && floating.CanTrim);

                int rectDraws = 0, imageDatas = 0;
                // The starting values are the opposite of those expected, so the assertions prove
                // the callback ran and changed them.
                bool enabledClear = true, enabledClearAfterDrag = false;
                // The callback acts as the user in the trim window. It records what the window
                // opened with, drags the image's top-left corner, records the clear state again
                // and presses Ok. floating.Trim below opens the window, which runs it.
                editor.ShowModally<TrimSettingWindowPresentationModelLink>("PreviewFloatingMenuPresentationModelLink.TrimSettingWindow", trim =>
                {
                    rectDraws = trim.TrimRectDraws_gunit.Count;
                    imageDatas = editor.Fired("ImageDrawPresentationModelLink.ImageData");
                    enabledClear = trim.IsEnableClear;
                    // The image lies at the transform's offset, 400 x 300 view units; its top left handle is dragged a quarter in.
                    var corner = new System.Windows.Point(trim.AffineTransform.OffsetX, trim.AffineTransform.OffsetY);
                    trim.MouseDown(Mouse(corner));
                    // 100 and 75 are a quarter of the image's 400 x 300 view units.
                    trim.MouseDrag(Mouse(new System.Windows.Point(corner.X + 100, corner.Y + 75)));
                    trim.MouseUp(Mouse(corner, left: false));
                    enabledClearAfterDrag = trim.IsEnableClear;
                    trim.Ok();
                });
                floating.Trim();

                // The window opened with its image, which reached the image draw's view model through its Changed.
                Assert.Equal(9, rectDraws);
                Assert.Equal(1, imageDatas);
                Assert.False(enabledClear);
                // Clear is disabled until the trim is changed, and enabled after the drag.
                Assert.True(enabledClearAfterDrag);
                // Ok closes the window, and the floating menu no longer holds it.
                Assert.Null(floating.TrimSettingWindow);
                // The trim moves its left and top edges a quarter in and shrinks its width and
                // height by that quarter, so the right and bottom edges stay at 1.
                Assert.Equal(new RectangleF(0.25f, 0.25f, 0.75f, 0.75f), slot.Trim);
                editor.Document.Undo();
                // One Undo brings back the full trim (0, 0, 1, 1), read from the slot found again
                // by image id.
                Assert.Equal(new RectangleF(0, 0, 1, 1), SlotOf(editor, slot.ImageId).Trim);
            }
        }
    }
}
