/*
 * Drives the print settings area's link the way its views do, against a test printer whose
 * capabilities come from key=value lines, and checks the lists, the current choices, the
 * document's page and the settings lines. Each test builds a printer and an editor and makes the
 * printer current through MakePrinterCurrent. Most choices take effect only after the matching
 * Selected... call that follows them. Borderless, the roll index, fit and rotate change the page
 * as soon as they are set. Lengths are in hundredths of a millimetre, so 4 x 6 in reads 10160 x
 * 15240.
 */
using System.Drawing;
using System.Linq;

using GALNENIA.Utility;
using GALNENIA.ViewModel.Areas;
using galnenia.view_model;
using PrinterDevice;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>
    /// The print settings driven through their links as the views drive them, with a printer
    /// stand-in registered and current (its capabilities as it answers them). No string table is installed, so each name
    /// shown is its TELLARIO key.
    /// </summary>
    [Collection("GALNENIA presentation models")]
    public class PrintSettingsTests
    {
        /// <summary>
        /// Key prefixes of the names the printer reports. With no string table, the lists show
        /// these keys unchanged, so each expected name is a prefix plus a suffix.
        /// </summary>
        private const string Size = "IDS_DIRECTPRINTLIBRARY_PAPERSIZE_";
        private const string Medium = "IDS_DIRECT_PRINT_MEDIACATEGORY_";
        private const string Bin = "IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_";
        private const string Quality = "IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_";
        private const string RollWidth = "IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_";

        /// <summary>
        /// The four lists come first, then the narrowing rules. Bin.&lt;bin&gt;=&lt;media&gt;
        /// limits that bin's media, and Media.&lt;medium&gt;.&lt;list&gt; limits a list while that
        /// medium is current. Plain paper is current at first and allows only FAST and NORMAL,
        /// which is why the first test sees two qualities.
        /// </summary>
        private static readonly string[] Capabilities =
        {
            "Name=Photo printer",
            "PaperSizes=" + Size + "ISO_A4," + Size + "LETTER," + Size + "4X6," + Size + "A4_MARGIN_25",
            "MediaTypes=" + Medium + "PLAINPAPER," + Medium + "PHOTOPAPER," + Medium + "FINEARTPAPER",
            "InputBins=" + Bin + "CUTPAPER," + Bin + "MANUAL",
            "PrintQualities=" + Quality + "FAST," + Quality + "NORMAL," + Quality + "HIGHEST",
            "Bin." + Bin + "MANUAL=" + Medium + "FINEARTPAPER",
            "Media." + Medium + "PHOTOPAPER.PaperSizes=" + Size + "4X6," + Size + "LETTER",
            "Media." + Medium + "PLAINPAPER.PrintQualities=" + Quality + "FAST," + Quality + "NORMAL",
        };

        /// <summary>Registers a printer stand-in that answers these capabilities by its address; it becomes current.</summary>
        private static PrintSettingsAreaPresentationModelLink MakePrinterCurrent(EditorModels editor, Printer printer)
        {
            // Millimetres as the unit make a custom size typed as "100" by "400" read as 100 x 400
            // mm, which is 10000 x 40000 on the page.
            EditorModels.ModelOf<ApplicationPresentationModel>(editor.App).Environment.CurrentUnitType = EnvironmentPresentationModel.UnitMillimeter;
            // The port is stored before registering, so that registration by address finds this
            // printer.
            PreferencesUtils.SetValue("Printers.Port", printer.Port);
            PrinterTests.RegisterByAddress(editor);
            // The area link the basic settings panel shows, now filled from the current printer.
            return editor.MainWindow.BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel;
        }

        /// <summary>
        /// The first medium, plain paper, is current at the start, so its rule already trims the
        /// qualities.
        /// </summary>
        [Fact]
        public void TheListsAreThePrintersAndABinNarrowsTheMediaAndAMediumTheSizes()
        {
            using (var printer = new Printer(0, Capabilities))
            using (var editor = new EditorModels())
            {
                var area = MakePrinterCurrent(editor, printer);
                Assert.Equal(new[] { Bin + "CUTPAPER", Bin + "MANUAL" }, area.InputBins.Select(b => b.Name));
                Assert.Equal(new[] { Medium + "PLAINPAPER", Medium + "PHOTOPAPER", Medium + "FINEARTPAPER" }, area.MediaTypeItems.Select(m => m.Name));
                Assert.Equal(new[] { Size + "ISO_A4", Size + "LETTER", Size + "4X6", Size + "A4_MARGIN_25" }, area.PaperSizeItems.Select(p => p.DisplayName));
                // Only two qualities, because plain paper's rule narrows them.
                Assert.Equal(new[] { Quality + "FAST", Quality + "NORMAL" }, area.PrintQualityItems.Select(q => q.Name));

                // Index 1 is the MANUAL bin. Its rule leaves fine art paper as the only medium,
                // which also becomes current. Without plain paper's rule, all three qualities
                // return.
                area.CurrentInputBinIndex = 1;
                area.SelectedInputBin();
                Assert.Equal(new[] { Medium + "FINEARTPAPER" }, area.MediaTypeItems.Select(m => m.Name));
                Assert.Equal(Medium + "FINEARTPAPER", area.CurrentMediaType.Name);
                Assert.Equal(3, area.PrintQualityItems.Count);

                // Back on cut paper all three media return. Item 1 is photo paper, whose rule
                // narrows the sizes to 4X6 and LETTER in the rule's order, and the first of these
                // becomes current.
                area.CurrentInputBinIndex = 0;
                area.SelectedInputBin();
                area.CurrentMediaType = area.MediaTypeItems[1];
                area.SelectedMediaType();
                Assert.Equal(new[] { Size + "4X6", Size + "LETTER" }, area.PaperSizeItems.Select(p => p.DisplayName));
                Assert.Equal(Size + "4X6", area.CurrentPaperSize.Id);
            }
        }

        [Fact]
        public void AChangeOfPaperBorderlessOrRollPaperChangesTheDocumentsPage()
        {
            // The added lines give the test a roll paper bin and two roll widths. The steps on bin
            // index 1 rely on that bin being ROLLPAPER1.
            using (var printer = new Printer(0, Capabilities.Concat(new[]
                { "InputBins=" + Bin + "CUTPAPER," + Bin + "ROLLPAPER1", "RollPaperWidths=" + RollWidth + "6IN," + RollWidth + "8IN" }).ToArray()))
            using (var editor = new EditorModels())
            {
                var area = MakePrinterCurrent(editor, printer);
                area.CurrentPaperSize = area.PaperSizeItems.First(p => p.Id == Size + "LETTER");
                area.SelectedPaperSize();
                // Letter is 215.9 x 279.4 mm, hence 21590 x 27940, and the margin keeps the
                // document's default.
                Assert.Equal(new Size(21590, 27940), editor.Document.PaperSize_100mm);
                Assert.Equal(LayoutDocument.DefaultMargin_100mm, editor.Document.Margin_100mm);

                // Setting borderless alone changes the page: the margin drops to 0.
                area.IsBorderlessPrint = true;
                Assert.Equal(0, editor.Document.Margin_100mm);

                // A size with a fixed margin is not printed borderless.
                area.CurrentPaperSize = area.PaperSizeItems.First(p => p.Id == Size + "A4_MARGIN_25");
                area.SelectedPaperSize();
                // The fixed-margin size clears and disables borderless. The page is A4's 210 x 297
                // mm with a 25 mm margin, so 2500.
                Assert.False(area.IsBorderlessPrint);
                Assert.False(area.IsBorderlessPrintEnabled);
                Assert.Equal(new Size(21000, 29700), editor.Document.PaperSize_100mm);
                Assert.Equal(2500, editor.Document.Margin_100mm);

                // On roll paper the label shows the roll width chosen; fit to roll width scales the
                // page to it and rotate 90 turns the page on the roll.
                area.CurrentInputBinIndex = 1;
                // Roll paper bin. The size is chosen after it, so the roll label and page follow
                // from 4X6.
                area.SelectedInputBin();
                area.CurrentPaperSize = area.PaperSizeItems.First(p => p.Id == Size + "4X6");
                area.SelectedPaperSize();
                Assert.Equal(RollWidth + "6IN", area.CurrentRollPaperSizeLabel);
                // Picking the 8 in roll changes only the label. The page stays 4 x 6 in until fit
                // is on.
                area.CurrentRollPaperIndex = 1;
                Assert.Equal(RollWidth + "8IN", area.CurrentRollPaperSizeLabel);
                Assert.Equal(new Size(10160, 15240), editor.Document.PaperSize_100mm);
                area.IsFitRoll = true;
                // Fit scales the 4 in width to the 8 in roll: 8 x 12 in, that is 20320 x 30480.
                Assert.Equal(new Size(20320, 30480), editor.Document.PaperSize_100mm);
                area.IsRotate90Angle = true;
                // Rotated, the 6 in side lies across the 8 in roll, so the other side becomes 8 x
                // 4 / 6 = 5.333 in, 13547 after rounding. The layout area turns landscape with it.
                Assert.Equal(new Size(20320, 13547), editor.Document.PaperSize_100mm);
                Assert.True(editor.MainWindow.LayoutSettingsArea.IsLandscape);
                // The roll width, fit and rotate choices are carried into the settings lines too.
                var lines = EditorModels.ModelOf<PrintSettingsAreaPresentationModel>(area).PrintSettingLines();
                Assert.Contains("RollPaperWidth=" + RollWidth + "8IN", lines);
                Assert.Contains("FitRollWidth=true", lines);
                Assert.Contains("Rotate90=true", lines);
                area.CurrentRollPaperIndex = 0;
                // On the 6 in roll, the rotated and fitted page is 6 in across and 6 x 4 / 6 = 4
                // in the other way: 15240 x 10160.
                Assert.Equal(new Size(15240, 10160), editor.Document.PaperSize_100mm);

                // Cut paper: neither applies.
                area.CurrentInputBinIndex = 0;
                area.SelectedInputBin();
                // Cut paper drops both fit and rotate, so the page is plain 4 x 6 in again.
                Assert.Equal(new Size(10160, 15240), editor.Document.PaperSize_100mm);
            }
        }

        [Fact]
        public void ACustomPaperSizeIsAddedEditedAndRemovedAndBadInputIsRefused()
        {
            using (var printer = new Printer(0, Capabilities))
            using (var editor = new EditorModels())
            {
                var area = MakePrinterCurrent(editor, printer);
                area.OpenPaperSizeSettingWindow();
                var window = area.PaperSizeSettingWindow;
                window.WindowLoaded();
                // Only the printer's four sizes, before any custom one.
                Assert.Equal(4, window.PaperSizes.Count);

                window.Add();
                var edit = window.PaperSizeEditWindow;
                edit.WindowLoaded();
                edit.Name = "Banner";
                // A width of 5 is outside the accepted range. A warning titled with the dialog's
                // caption appears, and the edit window stays open for a correction.
                edit.Width = "5";
                edit.Height = "300";
                edit.Ok();
                Assert.Equal(new[] { "IDS_CUSTOMPAPERSETTINGS_DIALOG_CAPTION: IDS_MESSAGE_WARNING_INPUTVALUE_RANGE_ERROR" }, editor.Messages);
                Assert.NotNull(window.PaperSizeEditWindow);
                edit.Width = "100";
                edit.Ok();
                // Once accepted, the edit window closes and the new size is appended after the
                // printer's sizes.
                Assert.Null(window.PaperSizeEditWindow);
                Assert.Equal("Banner", window.PaperSizes.Last().DisplayName);

                window.Add();
                edit = window.PaperSizeEditWindow;
                edit.WindowLoaded();
                edit.Name = "Banner";
                edit.Width = "100";
                edit.Height = "100";
                edit.Ok();
                // A second size under a name in use is refused with its own warning. Cancel then
                // closes the edit without adding it.
                Assert.EndsWith("IDS_MESSAGE_WARNING_CUSTOMPAPERNAME_SAME", editor.Messages.Last());
                edit.Cancel();

                // Index 4 is the custom size, after the four printer sizes.
                window.SelectedIndex = 4;
                window.Edit();
                edit = window.PaperSizeEditWindow;
                edit.WindowLoaded();
                Assert.Equal("Banner", edit.Name);
                edit.Name = "Banner 2";
                edit.Height = "400";
                edit.Ok();
                // Commit carries the window's list into the area, where the renamed size is the
                // only custom item.
                window.Commit();
                var custom = area.PaperSizeItems.Single(p => p.IsCustom);
                Assert.Equal("Banner 2", custom.DisplayName);

                // The custom sizes last between runs; the page follows the one chosen.
                editor.Restart();
                area = MakePrinterCurrent(editor, printer);
                area.CurrentPaperSize = area.PaperSizeItems.Single(p => p.IsCustom);
                area.SelectedPaperSize();
                // 100 x 400 mm as edited, in hundredths of a millimetre.
                Assert.Equal(new Size(10000, 40000), editor.Document.PaperSize_100mm);

                area.OpenPaperSizeSettingWindow();
                window = area.PaperSizeSettingWindow;
                window.WindowLoaded();
                // The window opens on the current size, the custom one at index 4.
                Assert.Equal(4, window.SelectedIndex);
                window.Remove();
                window.Commit();
                Assert.DoesNotContain(area.PaperSizeItems, p => p.IsCustom);
                // With the chosen size removed, the current size falls back to the printer's
                // first, ISO A4.
                Assert.Equal(Size + "ISO_A4", area.CurrentPaperSize.Id);
            }
        }

        [Fact]
        public void TheWindowsChoicesReachTheSettingsAndThePrint()
        {
            using (var printer = new Printer(0, Capabilities))
            using (var editor = new EditorModels())
            {
                var area = MakePrinterCurrent(editor, printer);
                // Two items, plain paper and fine art paper. Choosing item 1 sets both the bin
                // (index 1, MANUAL) and the medium.
                area.OpenSelectMediaTypeWindow();
                var media = area.SelectMediaTypeWindow;
                media.WindowLoaded();
                Assert.Equal(new[] { Medium + "PLAINPAPER", Medium + "FINEARTPAPER" }, media.Items.Select(i => i.MediaTypeName));
                media.SelectedItem = media.Items[1];
                media.Ok();
                Assert.Null(area.SelectMediaTypeWindow);
                Assert.Equal(1, area.CurrentInputBinIndex);
                Assert.Equal(Medium + "FINEARTPAPER", area.CurrentMediaType.Name);

                area.OpenCustomPrintQualityWindow();
                var quality = area.CustomPrintQualityWindow;
                quality.WindowLoaded();
                // Every level is offered for this printer and medium.
                Assert.All(quality.CustomPrintQualities, q => Assert.True(q.IsEnabled));
                // The level nearest the chosen quality (the first here) reaches the view through its Changed.
                Assert.Equal(0, quality.CurrentCustomPrintQualityIndex);
                // Fired counts the Changed notifications of that property. Exactly one shows that
                // the index was announced when the window loaded.
                Assert.Equal(1, editor.Fired("CustomPrintQualityWindowPresentationModelLink.CurrentCustomPrintQualityIndex"));
                quality.CurrentCustomPrintQualityIndex = 3;
                quality.OK();
                // Confirming a level makes the custom entry the current quality.
                Assert.Equal("IDS_MAIN_PRINTQUALITY_CUSTOM", area.PrintQualityItems[area.CurrentPrintQualityIndex].Name);

                var settings = EditorModels.ModelOf<PrintSettingsAreaPresentationModel>(area);
                // The resolution the test expects from level 3 of the custom quality.
                Assert.Equal(450, settings.Resolution_dpi);
                // The area's lines; the configuration's follow.
                Assert.Equal(new[] { "PaperSize=" + Size + "ISO_A4", "PaperWidth_100mm=21000", "PaperHeight_100mm=29700", "Copies=1",
                    "MediaType=" + Medium + "FINEARTPAPER", "InputBin=" + Bin + "MANUAL", "PrintQuality=IDS_PRINT_STRING_QUALITY4",
                    "Resolution=450", "Borderless=false" }, settings.PrintSettingLines().Take(9));
            }
        }
    }
}
