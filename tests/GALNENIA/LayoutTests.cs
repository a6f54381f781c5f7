/*
 * Drives the main window's layout settings area through its presentation-model links, the way the
 * views would. Each test opens generated images and then checks how the document's pages and slots
 * are arranged, how edits undo, and what the windows opened from the area show. Open writes red 40
 * x 30 PNGs and opens them. Select picks a registered layout item by type and optional name and
 * applies it with SelectLayout. SlotsPerPage reads the slot count of each page. Each test builds
 * its own EditorModels in a using block, and the shared collection attribute keeps these classes
 * from running in parallel with one another.
 */
using System.Drawing;
using System.Linq;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Areas;
using GALNENIA.ViewModel.Windows;
using galnenia.view_model;
using PrinterDevice;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>The layout area through its links: layouts, slot margins, the index, registered layouts, marks and texts, and the layout settings of the other settings window.</summary>
    [Collection("GALNENIA presentation models")]
    public class LayoutTests
    {
        /// <summary>
        /// Names of fixed layouts in the registered list, compared with each item's Name by Select.
        /// </summary>
        private const string Four = "IDS_MAIN_REGISTERLAYOUT_FOUR";
        private const string One = "IDS_MAIN_REGISTERLAYOUT_ONE";

        private static LayoutSettingsAreaPresentationModelLink Area(EditorModels editor)
        {
            return editor.MainWindow.LayoutSettingsArea;
        }

        /// <summary>Opens images through the main window.</summary>
        private static void Open(EditorModels editor, int count)
        {
            // Each call writes files named from zero upward, so Open(editor, 4) writes and opens
            // image0.png to image3.png, each 40 x 30 and red.
            editor.OpenImages(Enumerable.Range(0, count).Select(i => editor.WriteImage("image" + i + ".png", 40, 30, Color.Red)).ToArray());
        }

        private static void Select(EditorModels editor, WinLayoutType type, string name)
        {
            var area = Area(editor);
            // First throws if no item matches. A null name matches any item of the type, so the
            // first item of that type is taken. SelectLayout is then called, as the combo's view
            // model would do, to apply the choice.
            area.CurrentLayoutTypeInfo = area.RegisteredLayoutTypeItems.First(i => i.Type == (int)type && (name == null || i.Name == name));
            area.SelectLayout();
        }

        private static int[] SlotsPerPage(EditorModels editor)
        {
            // One entry per page, in page order, so { 4, 1 } means a first page of four slots and
            // a second page of one.
            return editor.Document.Pages.Select(p => p.Slots.Count).ToArray();
        }

        [Fact]
        public void LayoutsArrangeThePagesAndPlaceNewImages()
        {
            using (var editor = new EditorModels())
            {
                Open(editor, 4);
                Select(editor, WinLayoutType.FIXED_LAYOUT, Four);
                // Four images on the four-slot layout fill exactly one page.
                Assert.Equal(new[] { 4 }, SlotsPerPage(editor));
                // The slots show the images in the order they were opened.
                Assert.Equal(editor.Document.Images.Select(i => i.Id), editor.Document.Pages[0].Slots.Select(s => s.ImageId));

                Open(editor, 1);
                // A fifth image opened while the layout is in force adds a second page of the same
                // four-slot layout.
                Assert.Equal(new[] { 4, 4 }, SlotsPerPage(editor));

                Select(editor, WinLayoutType.FIXED_LAYOUT, One);
                // The one-slot layout rearranges all five images onto five pages, one each.
                Assert.Equal(new[] { 1, 1, 1, 1, 1 }, SlotsPerPage(editor));
                editor.Document.Undo();
                // A single Undo restores the whole rearrangement, not one page at a time.
                Assert.Equal(new[] { 4, 4 }, SlotsPerPage(editor));

                // Only the current page: its image and an empty slot; the other page stays.
                Area(editor).IsApplyingAllPages = false;
                editor.Document.CurrentPageIndex = 1;
                Select(editor, WinLayoutType.FIXED_LAYOUT, "IDS_MAIN_REGISTERLAYOUT_TWO");
                // With all-pages application off, only page 1 takes the two-slot layout, and page
                // 0 keeps its four slots.
                Assert.Equal(new[] { 4, 2 }, SlotsPerPage(editor));
                // Page 1 held one image, so of its two new slots exactly one is filled.
                Assert.Equal(1, editor.Document.Pages[1].Slots.Count(s => !s.IsEmpty));
            }
        }

        [Fact]
        public void AMarginOutOfItsLimitsIsClampedAndAContinuousChangeIsOneStep()
        {
            using (var editor = new EditorModels())
            {
                Open(editor, 4);
                Select(editor, WinLayoutType.FIXED_LAYOUT, Four);
                var slot = editor.Document.Pages[0].Slots[0];
                // The slot's rectangle before any margin edit, used at the end to check that one
                // Undo restores it.
                var before = slot.Rect_100mm;
                slot.IsSelected = true;
                // The selection is set on the model directly, so NotifyChanged is raised for the
                // area to follow it. With a slot selected, the top margin limit text is expected
                // to be filled.
                editor.Document.NotifyChanged();
                var area = Area(editor);
                Assert.NotEqual(string.Empty, area.MarginLimitTopText);

                // Everything between Start and EndChangeCurrentImageSlotMarginContinuous is
                // expected to form one undo step, which is checked by the single Undo at the end.
                area.StartChangeCurrentImageSlotMarginContinuous();
                area.CurrentImageMarginTop_100mm = "-5";
                area.CorrectCurrentImageMarginTop_100mm();
                // A negative top margin is raised to the minimum, and the box shows the minimum's
                // text.
                Assert.Equal(area.MinImageMargin_Length100mm.Top.Text, area.CurrentImageMarginTop_100mm);
                area.CurrentImageMarginTop_100mm = "99999";
                area.CorrectCurrentImageMarginTop_100mm();
                area.EndChangeCurrentImageSlotMarginContinuous();
                // 99999 is lowered to the maximum top margin.
                Assert.Equal(area.MaxImageMargin_Length100mm.Top.Text, area.CurrentImageMarginTop_100mm);
                Assert.Equal(before.Bottom, slot.Rect_100mm.Bottom);
                // The top margin grows downward from the slot's top edge while the bottom edge
                // stays put, so the maximum margin leaves the slot at its minimum height.
                Assert.Equal(LayoutSettingsAreaPresentationModel.MinimumSlot_100mm, slot.Rect_100mm.Height);

                // Not a number: nothing changes and the box shows the slot again.
                area.CurrentImageMarginTop_100mm = "abc";
                area.CorrectCurrentImageMarginTop_100mm();
                // Text that is not a number is not applied. The box goes back to the value the
                // slot still has, which is the maximum set just before.
                Assert.Equal(area.MaxImageMargin_Length100mm.Top.Text, area.CurrentImageMarginTop_100mm);

                editor.Document.Undo();
                // The slot is read again from the page after Undo, and its rectangle equals the
                // one from before both edits.
                Assert.Equal(before, editor.Document.Pages[0].Slots[0].Rect_100mm);
            }
        }

        [Fact]
        public void TheCentreAlignmentMovesTheSlotsTogetherWhileMoveSlotIsOn()
        {
            using (var editor = new EditorModels())
            {
                Open(editor, 4);
                Select(editor, WinLayoutType.FIXED_LAYOUT, Four);
                var area = Area(editor);
                var slots = editor.Document.Pages[0].Slots;
                // ModelOf reaches the presentation model behind the link. LayoutArea gives the
                // rectangle the slots are placed in, which is used to measure the centring.
                var layoutArea = EditorModels.ModelOf<LayoutSettingsAreaPresentationModel>(area).LayoutArea();
                var before = slots.Select(s => s.Rect_100mm).ToList();
                // The left column, centred horizontally as one block: both slots move right alike.
                slots[0].IsSelected = true;
                // Slots 0 and 2 are the left column of the four-slot layout. Selecting both makes
                // them centre as one block.
                slots[2].IsSelected = true;
                editor.Document.NotifyChanged();
                area.CurrentCenterAlignment = area.CenterAlignments.First(c => c.Name == Services.GetString("IDS_MAIN_LAYOUT_ALIGNMENT_HCENTER"));
                // The slot list is read again so the assertions see the page's slots after the
                // alignment.
                slots = editor.Document.Pages[0].Slots;
                int dx = slots[0].Rect_100mm.X - before[0].X;
                // The gap left of slot 0 and the gap right of it within the layout area differ by
                // at most 1 unit (1/100 mm), which allows for rounding when centring.
                Assert.InRange(slots[0].Rect_100mm.X - layoutArea.X - (layoutArea.Right - slots[0].Rect_100mm.Right), -1, 1);
                // Both selected slots move right by the same dx, and their Y and size are
                // unchanged.
                Assert.Equal(new[] { before[0], before[2] }.Select(r => new Rectangle(r.X + dx, r.Y, r.Width, r.Height)), new[] { slots[0].Rect_100mm, slots[2].Rect_100mm });
                // The unselected slot 1 does not move.
                Assert.Equal(before[1], slots[1].Rect_100mm);
                editor.Document.Undo();
                // One Undo puts all four rectangles back.
                Assert.Equal(before, editor.Document.Pages[0].Slots.Select(s => s.Rect_100mm));

                // Move slot off: no centring to choose, and a drag on the preview leaves the selected slot in place.
                area.IsMoveSlotEnabled = false;
                // Turning move slot off also disables the centre alignments.
                Assert.False(area.Visibilities.IsCenterAlignmentsEnabled);
                var preview = editor.MainWindow.PreviewArea;
                var affine = preview.Affine_MtoV;
                var slot = editor.Document.Pages[0].Slots[0];
                // The slot's centre is mapped from paper units to view points using only the scale
                // (M11, M22) and the offsets of Affine_MtoV.
                var centre = new System.Windows.Point((slot.Rect_100mm.X + slot.Rect_100mm.Width / 2) * affine.M11 + affine.OffsetX,
                    (slot.Rect_100mm.Y + slot.Rect_100mm.Height / 2) * affine.M22 + affine.OffsetY);
                // A drag 40 view units to the right, which would move the slot if move slot were
                // on.
                var moved = new System.Windows.Point(centre.X + 40, centre.Y);
                preview.MouseClick(new WinMouseEventData { Position = centre, isLeftButtonClicked = true });
                preview.MouseDrag(new WinMouseEventData { Position = moved, isLeftButtonClicked = true });
                preview.MouseUp(new WinMouseEventData { Position = moved });
                // The selected slot keeps its rectangle after the click, drag and release.
                Assert.Equal(before[0], slot.Rect_100mm);
            }
        }

        [Fact]
        public void TheAreaAndTheMarksWindowFollowAChangeOfUnit()
        {
            using (var editor = new EditorModels())
            {
                // The test starts in millimetres, for which the area shows one decimal.
                EditorModels.ModelOf<EnvironmentPresentationModel>(editor.App.Environment).CurrentUnitType = EnvironmentPresentationModel.UnitMillimeter;
                Open(editor, 1);
                var slot = editor.Document.Pages[0].Slots[0];
                slot.IsSelected = true;
                editor.Document.NotifyChanged();
                var area = Area(editor);
                Assert.Equal(1u, area.NumberOfDecimals);

                // Inches in the other settings: the boxes, their step, decimals and captions follow.
                editor.MainWindow.OpenOtherSettingsWindow();
                var settings = editor.MainWindow.OtherSettingsWindow;
                settings.ConfigurationInfo.UseMilimeter = false;
                settings.ConfigurationInfo.UseInch = true;
                // Choosing inches and pressing OK in the other settings window switches the unit
                // used by the layout area.
                settings.OK();
                string inches = Services.GetString("IDS_ANY_INCHES");
                Assert.Equal(2u, area.NumberOfDecimals);
                Assert.Equal(0.01, area.IncrementConstant);
                Assert.Contains(inches, area.ImageSizeSettingText);
                // The width is shown in inches with two decimals: 2540 hundredths of a millimetre
                // make an inch, so for example 8900 / 2540 = 3.5039 is shown as "3.50".
                Assert.Equal((slot.Rect_100mm.Width / 2540.0).ToString("F2"), area.CurrentImageRectWidth_100mm);

                string shown = null;
                // The callback acts as the user in the registration marks window and cancels it.
                // shown is only set if the window is opened, so the assertion below also checks
                // that OpenRegistrationMarksWindow opens it modally.
                editor.ShowModally<RegistrationMarksWindowPresentationModelLink>("LayoutSettingsAreaPresentationModelLink.RegistrationMarksWindow", window =>
                {
                    shown = string.Format("{0} {1} {2}", window.NumberOfDecimals, window.OffsetPositionUnit, window.OffsetPositionUnitStr);
                    window.Cancel();
                });
                area.OpenRegistrationMarksWindow();
                Assert.Equal("2 2 " + inches, shown);
            }
        }

        [Fact]
        public void AnIndexOfTwoByTwoPlacesTheImages()
        {
            using (var editor = new EditorModels())
            {
                Open(editor, 4);

                // The view opens the window modally; its boxes show the counts (4 × 5 at first),
                // which their texts take only through ColumnsChanged and RowsChanged.
                string shown = null;
                // The callback runs when the area opens the index window. It records the counts
                // the window starts with and how many Changed notifications each count raised,
                // then enters 2 x 2 and confirms.
                editor.ShowModally<IndexLayoutSettingsWindowPresentationModelLink>("LayoutSettingsAreaPresentationModelLink.IndexLayoutSettingsWindow", window =>
                {
                    shown = string.Format("{0} x {1}, fired {2} x {3}", window.Columns, window.Rows,
                        editor.Fired("IndexLayoutSettingsWindowPresentationModelLink.Columns"), editor.Fired("IndexLayoutSettingsWindowPresentationModelLink.Rows"));
                    window.Columns = 2;
                    window.Rows = 2;
                    window.Ok();
                    // The combo, moved to custom, reports it: its view model runs SelectLayout.
                    Area(editor).SelectLayout();
                });
                // Choosing the create-index item opens the window, and the callback above then
                // runs inside this call.
                Select(editor, WinLayoutType.CREATE_INDEX_OPERATION, null);
                var area = Area(editor);
                // The window starts at 4 x 5, and each count was announced exactly once.
                Assert.Equal("4 x 5, fired 1 x 1", shown);
                Assert.Equal((int)WinLayoutType.CUSTOMIZING_LAYOUT, area.CurrentLayoutTypeInfo.Type);
                // After OK the area no longer holds the window.
                Assert.Null(area.IndexLayoutSettingsWindow);
                Assert.Equal(new[] { 4 }, SlotsPerPage(editor));
                // The 2 x 2 index fills one page with all four images.
                Assert.True(editor.Document.Pages[0].Slots.All(s => !s.IsEmpty));

                // The index stays in force through that echo: images opened later go on a page of it.
                Open(editor, 3);
                // Three more images make seven, so a second 2 x 2 page is added with three of its
                // slots filled.
                Assert.Equal(new[] { 4, 4 }, SlotsPerPage(editor));
            }
        }

        [Fact]
        public void ALayoutIsRegisteredListedAppliedAndDeleted()
        {
            using (var editor = new EditorModels())
            {
                Open(editor, 4);
                Select(editor, WinLayoutType.FIXED_LAYOUT, Four);
                // The set-layout item opens the register window, which the area then exposes as
                // LayoutRegisterWindow.
                Select(editor, WinLayoutType.SET_LAYOUT_OPERATION, null);
                var window = Area(editor).LayoutRegisterWindow;
                window.RegisterLayout(" ");
                window.RegisterLayout("Mine");
                // A blank name and a repeated "Mine" each give the need-name message (two in all),
                // and only the first "Mine" is listed.
                window.RegisterLayout("Mine");
                Assert.Equal(2, editor.Messages.Count(m => m.EndsWith("IDS_MESSAGE_INFO_LAYOUTTE_NEEDNAME")));
                Assert.Equal(new[] { "Mine" }, window.EditingRegisterLayoutItems);
                // The count of Type notifications before OK, so the assertion after OK can measure
                // how many the rebuilt list raised.
                int typesFired = editor.Fired("LayoutTypeInfoPresentationModelLink.Type");
                window.Ok();
                // The list is made again; each item's view model names it from its type, which arrives through TypeChanged (custom's is the default).
                var items = Area(editor).RegisteredLayoutTypeItems;
                // Every item that is not the custom layout raised its Type once more. The custom
                // item raised none.
                Assert.Equal(typesFired + items.Count(i => i.Type != (int)WinLayoutType.CUSTOMIZING_LAYOUT), editor.Fired("LayoutTypeInfoPresentationModelLink.Type"));

                Select(editor, WinLayoutType.FIXED_LAYOUT, One);
                // The one-slot layout spreads the four images over four pages.
                Assert.Equal(4, editor.Document.Pages.Count);
                Select(editor, WinLayoutType.USER_SETTING_LAYOUT, "Mine");
                // The registered "Mine" layout brings back the single page of four slots.
                Assert.Equal(new[] { 4 }, SlotsPerPage(editor));

                // Kept for the next start; once deleted it is neither listed nor in force.
                editor.Restart();
                // After Restart, "Mine" can still be found in the list, so the registration was
                // kept.
                Select(editor, WinLayoutType.USER_SETTING_LAYOUT, "Mine");
                Select(editor, WinLayoutType.SET_LAYOUT_OPERATION, null);
                window = Area(editor).LayoutRegisterWindow;
                // Index 0 is "Mine", the only layout registered.
                window.DeleteLayout(0);
                window.Ok();
                Assert.DoesNotContain(Area(editor).RegisteredLayoutTypeItems, i => i.Type == (int)WinLayoutType.USER_SETTING_LAYOUT);
                // With its layout deleted, the current item becomes the custom layout.
                Assert.Equal((int)WinLayoutType.CUSTOMIZING_LAYOUT, Area(editor).CurrentLayoutTypeInfo.Type);
                Open(editor, 5);
                // Five new images then fill one page of four and put the last image on a second
                // page.
                Assert.Equal(new[] { 4, 1 }, SlotsPerPage(editor));
            }
        }

        [Fact]
        public void TheLayoutSettingsAreLoadedKeptAndPlaceTheImages()
        {
            const string L = "IDS_DIRECTPRINTLIBRARY_PAPERSIZE_L";
            // A printer from PrinterDevice, set up with a name and two paper sizes. Its port is
            // stored in the preferences and it is registered through the printer tests' helper, so
            // its paper sizes are offered in the layout settings.
            using (var printer = new Printer(0, "Name=Photo printer", "PaperSizes=IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A4," + L))
            using (var editor = new EditorModels())
            {
                EditorModels.ModelOf<ApplicationPresentationModel>(editor.App).Environment.CurrentUnitType = EnvironmentPresentationModel.UnitMillimeter;
                PreferencesUtils.SetValue("Printers.Port", printer.Port);
                PrinterTests.RegisterByAddress(editor);

                // The view opens the window modally: its layout part shows the defaults in the unit
                // in force with the print settings' paper sizes; then the user chooses and OKs.
                string shown = null;
                // The callback stands for the user. It records the layout part's defaults, then
                // chooses a set slot size on L paper with circumscribed images, a 10 mm margin,
                // registered layouts added as new pages, and inches. It then presses OK.
                // OpenOtherSettingsWindow below runs it.
                editor.ShowModally<OtherSettingsWindowPresentationModelLink>("MainWindowPresentationModelLink.OtherSettingsWindow", window =>
                {
                    var info = window.LayoutSettingsInfo;
                    shown = string.Join(" ", info.Unit, info.SlotMargin, info.MinSlotMargin, info.MaxSlotMargin, info.SelectedPaperSize.Id,
                        info.PaperSizeItems.Count, info.IsInscribe, info.UseLastSlotSize, info.CanSetSlotSizeSetting, info.IsRegisteredLayoutApplyAllPages);
                    info.UseLastSlotSize = false;
                    info.UseSettingSlotSize = true;
                    info.SelectedPaperSize = info.PaperSizeItems.First(p => p.Id == L);
                    info.IsInscribe = false;
                    info.IsCircumscribe = true;
                    info.SlotMargin = "10";
                    info.IsRegisteredLayoutApplyAllPages = false;
                    info.IsRegisteredLayoutAddNewPages = true;
                    window.ConfigurationInfo.UseMilimeter = false;
                    window.ConfigurationInfo.UseInch = true;
                    window.OK();
                });
                editor.MainWindow.OpenOtherSettingsWindow();
                // The defaults in millimetres: margin 5.0 within 0.0 to 20.0, A4 selected out of
                // the printer's two sizes, inscribe and last slot size on, slot size setting
                // unavailable, and registered layouts applied to all pages.
                Assert.Equal("IDS_ANY_MM 5.0 0.0 20.0 IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A4 2 True True False True", shown);

                // The custom layout places the images in L slots, 10 mm apart, as many as fit the
                // A4 page (two by two), each image filling its slot.
                Open(editor, 5);
                // Five images on L slots need two A4 pages of four, with one image on the second
                // page.
                Assert.Equal(new[] { 4, 4 }, SlotsPerPage(editor));
                Assert.Equal(1, editor.Document.Pages[1].Slots.Count(s => !s.IsEmpty));
                var slots = editor.Document.Pages[0].Slots;
                // Each slot takes the L size, 8900 x 12700 in 1/100 mm.
                Assert.Equal(new Size(8900, 12700), slots[0].Rect_100mm.Size);
                // Neighbouring slots are 1000 units (10 mm) apart, matching the margin entered.
                Assert.Equal(slots[0].Rect_100mm.Right + 1000, slots[1].Rect_100mm.Left);
                Assert.Equal(1f, slots[0].Trim.Height);
                // Circumscribed, a 40 x 30 image fills the portrait slot's full height, so its
                // trim keeps the whole height and a width fraction of (8900 / 12700) / (40 / 30) =
                // 30 * 8900 / 12700 / 40, about 0.526.
                Assert.Equal(30f * 8900 / 12700 / 40, slots[0].Trim.Width, 3);

                // A registered layout chosen now adds a page of it; the pages there stay.
                Select(editor, WinLayoutType.SET_LAYOUT_OPERATION, null);
                Area(editor).LayoutRegisterWindow.RegisterLayout("Mine");
                Area(editor).LayoutRegisterWindow.Ok();
                Select(editor, WinLayoutType.USER_SETTING_LAYOUT, "Mine");
                // With add-new-pages chosen, selecting "Mine" appends an empty third page instead
                // of rearranging the two pages that are there.
                Assert.Equal(new[] { 4, 4, 4 }, SlotsPerPage(editor));
                Assert.Equal(1, editor.Document.Pages[1].Slots.Count(s => !s.IsEmpty));
                // The appended page becomes the current page.
                Assert.Equal(2, editor.Document.CurrentPageIndex);
                Assert.True(editor.Document.Pages[2].Slots.All(s => s.IsEmpty));

                // Opened again, the window shows what was kept, in inches now; its Defaults button
                // brings the defaults back, which Cancel does not keep.
                editor.ShowModally<OtherSettingsWindowPresentationModelLink>("MainWindowPresentationModelLink.OtherSettingsWindow", window =>
                {
                    var info = window.LayoutSettingsInfo;
                    shown = string.Join(" ", info.Unit, info.SlotMargin, info.SelectedPaperSize.Id, info.IsCircumscribe, info.UseSettingSlotSize,
                        info.CanSetSlotSizeSetting, info.IsRegisteredLayoutAddNewPages);
                    window.OtherSettingsInfo.SetDefaultOtherSetting();
                    shown += " / " + string.Join(" ", info.SlotMargin, info.SelectedPaperSize.Id, info.IsInscribe, info.UseLastSlotSize, info.IsRegisteredLayoutApplyAllPages);
                    window.Cancel();
                });
                editor.MainWindow.OpenOtherSettingsWindow();
                // 10 mm is shown as 0.39 inch (10 / 25.4 = 0.394) and the 5 mm default as 0.20 (5
                // / 25.4 = 0.197).
                Assert.Equal("IDS_ANY_INCHES 0.39 " + L + " True True True True / 0.20 IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A4 True True True", shown);
                // Cancel did not store the defaults: the kept preference still says circumscribe.
                Assert.Equal("True", PreferencesUtils.GetStringValue("LayoutSettings.IsCircumscribe"));
            }
        }

        [Fact]
        public void MarksAndHeaderArePrintedAndPreviewed()
        {
            using (var editor = new EditorModels())
            {
                Open(editor, 1);
                var area = Area(editor);
                area.IsUsingRegistrationMarks = true;
                editor.MainWindow.BasicSettingsPanelUserControlViewModel.TextSettingsArea.HeaderText = "HEADER";
                editor.MainWindow.BasicSettingsPanelUserControlViewModel.TextSettingsArea.IsPrintHeaderSettings = true;

                // The slot leaves room for the marks; at 254 dpi a pixel is 0.1 mm.
                var slot = editor.Document.Pages[0].Slots[0].Rect_100mm;
                var room = editor.Document.Extras.MarksRoom_100mm;
                // The slot's top starts MarksRoom_100mm below the printable area's top, which
                // leaves room for the marks.
                Assert.Equal(editor.Document.PrintableArea_100mm.Top + room, slot.Top);
                // At 254 dpi there are 10 pixels per millimetre, so dividing a position in 1/100
                // mm by 10 gives its pixel. The page is disposed when the block ends.
                using (var page = PageRenderer.RenderPage(editor.Document, editor.Document.Pages[0], 254))
                {
                    // x is halfway into the marks room left of the slot, and y is the slot's top
                    // edge.
                    int x = (slot.Left - room / 2) / 10, y = slot.Top / 10;
                    // One pixel row either side of y is also checked, so a mark that lands one
                    // pixel off still counts.
                    Assert.True(Enumerable.Range(y - 1, 3).Any(row => page.GetPixel(x, row).R < 200), "a corner mark is printed left of the slot's top edge");
                    int top = editor.Document.PrintableArea_100mm.Top / 10;
                    // Some column must have a dark pixel (red below 128) within the first 40 rows
                    // (4 mm) under the printable top, which is where the header is printed.
                    Assert.Contains(Enumerable.Range(0, page.Width), x => Enumerable.Range(top, 40).Any(y => page.GetPixel(x, y).R < 128));
                }

                // The preview draws them too.
                var preview = EditorModels.ModelOf<PreviewAreaPresentationModel>(editor.MainWindow.PreviewArea);
                // The marks appear in the preview as line draws, and the header as a text draw.
                Assert.NotEmpty(preview.PreviewLineDraws_mm);
                Assert.Contains(preview.PreviewTextDraws_mm, text => text.TextData == "HEADER");

                // The check box that aligns the photo information with a header on the long edges
                // turns the file name along the slot's side.
                var texts = editor.MainWindow.BasicSettingsPanelUserControlViewModel.TextSettingsArea;
                texts.IsPrintPhotoInfo = true;
                texts.CurrentHeaderFooterPositionIndex = PageExtras.LongEdge;
                texts.IsAlignPhotoInfoWithHFPosition = true;
                Assert.Contains(editor.Document.Extras.Texts(editor.Document, editor.Document.Pages[0]),
                    text => text.Value == editor.Document.Images[0].FileName && text.Rotation == 1);
            }
        }
    }
}
