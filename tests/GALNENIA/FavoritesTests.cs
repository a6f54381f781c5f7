/*
 * Tests favorites, the print history, the other settings and the privacy policy through the
 * presentation-model links that the views use, with EditorModels standing in for the running
 * application. Each test builds an EditorModels, changes settings through its MainWindow link and
 * the windows opened from it, then checks the models and the preferences. editor.Restart()
 * rebuilds the models, so a value seen after it must have been kept. Warnings the models raise
 * collect in editor.Messages as two resource keys joined by ": ". Tests that install a resource
 * lookup remove it in a finally block, so it never outlives the test, even when an assertion
 * fails.
 */
using System.IO;
using System.Linq;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using PrinterDevice;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>
    /// Favorites, the print history and the other settings, driven through the links as the view
    /// models drive them; what lasts is checked across a restart of the models.
    /// </summary>
    [Collection("GALNENIA presentation models")]
    public class FavoritesTests
    {
        [Fact]
        public void AFavoriteIsKeptAppliedRenamedAndDeleted()
        {
            // Disposing the editor at the end of the using block ends this test's models.
            using (var editor = new EditorModels())
            {
                var color = editor.MainWindow.ColorSettingsPanelUserControlViewModel;
                color.ColorBalanceC = 5;
                color.Brightness = -3;
                editor.MainWindow.OpenFavoriteRegisterWindow();
                editor.MainWindow.FavoriteRegisterWindow.Name = "Warm";
                // Ok with a new name registers the favorite and closes the window, which sets the
                // link's FavoriteRegisterWindow to null.
                editor.MainWindow.FavoriteRegisterWindow.Ok();
                Assert.Null(editor.MainWindow.FavoriteRegisterWindow);

                // The same name again is refused and the window stays open.
                editor.MainWindow.OpenFavoriteRegisterWindow();
                editor.MainWindow.FavoriteRegisterWindow.Name = "Warm";
                editor.MainWindow.FavoriteRegisterWindow.Ok();
                // Assert.Single proves the refused duplicate raised exactly one warning and
                // nothing else.
                Assert.Equal("IDS_MYSETTINGS_FAVORITE: IDS_MESSAGE_WARNING_FAVORITES_SAME_NAME", Assert.Single(editor.Messages));
                // The refused Ok left the window open, so Cancel is needed to close it before the
                // restart.
                editor.MainWindow.FavoriteRegisterWindow.Cancel();

                editor.Restart();
                var favorite = Assert.Single(editor.MainWindow.FavoriteItems);
                Assert.Equal("Warm", favorite.Name);
                color = editor.MainWindow.ColorSettingsPanelUserControlViewModel;
                // The colour values are zeroed so that applying the favorite visibly brings back 5
                // and -3.
                color.ColorBalanceC = 0;
                color.Brightness = 0;
                editor.MainWindow.CurrentFavorite = favorite;
                // The selection alone is set first; FavoriteSelectChanged is the command that
                // copies the favorite's settings into the panels.
                editor.MainWindow.FavoriteSelectChanged();
                Assert.Equal(5, color.ColorBalanceC);
                Assert.Equal(-3, color.Brightness);

                editor.MainWindow.OpenPrintHistoryWindow();
                var window = editor.MainWindow.PrintHistoryWindow;
                window.Favorites[0].Name = "Cool";
                window.Favorites[0].Comment = "for prints";
                // CorrectFavorite takes the edited name and comment, and OK hands them back to the
                // main window's list, as the next assert shows.
                window.CorrectFavorite();
                window.OK();
                Assert.Equal("Cool", Assert.Single(editor.MainWindow.FavoriteItems).Name);

                editor.MainWindow.OpenPrintHistoryWindow();
                window = editor.MainWindow.PrintHistoryWindow;
                Assert.Equal("for prints", window.Favorites[0].Comment);
                // Delete is enabled only once a favorite is selected, so the index is set before
                // it is checked.
                window.CurrentFavoriteIndex = 0;
                Assert.True(window.IsFavoriteDeleteEnabled);
                window.DeleteFavorite();
                window.OK();
                Assert.Empty(editor.MainWindow.FavoriteItems);
                // The deletion was made through OK, so after a restart the list is still empty.
                editor.Restart();
                Assert.Empty(editor.MainWindow.FavoriteItems);
            }
        }

        [Fact]
        public void AFavoriteBringsBackBorderlessAndTheRollPaperOptions()
        {
            // Common prefix of the two roll paper width keys the printer below offers: 10IN at
            // index 0 and 12IN at index 1.
            const string Width = "IDS_DIRECTPRINTLIBRARY_ROLLPAPERWIDTH_";
            using (var printer = new Printer(0, "InputBins=IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_TOP_FEED,IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_ROLLPAPER1",
                "RollPaperWidths=" + Width + "10IN," + Width + "12IN"))
            using (var editor = new EditorModels())
            {
                // The preferences point at the printer's port before it is registered, so
                // registration finds it.
                PreferencesUtils.SetValue("Printers.Port", printer.Port);
                PrinterTests.RegisterByAddress(editor);
                var area = editor.MainWindow.BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel;
                // Index 1 is the roll paper bin, the second entry in the printer's InputBins, and
                // SelectedInputBin runs the command the view runs on a selection.
                area.CurrentInputBinIndex = 1;
                area.SelectedInputBin();
                area.IsBorderlessPrint = true;
                area.IsFitRoll = true;
                area.IsRotate90Angle = true;
                area.OpenRollPaperOptionWindow();
                var roll = area.RollPaperOptionWindow;
                // WindowLoaded is called before any index is set, as the view calls it when the
                // window loads.
                roll.WindowLoaded();
                roll.CurrentRollPaperIndex = 1;
                roll.CurrentAutoCuttingIndex = 2;
                roll.IsNoSpacesTopButton = true;
                // SetRollPaperOption takes the window's choices into the area, so the favorite
                // registered next carries them.
                roll.SetRollPaperOption();
                editor.MainWindow.OpenFavoriteRegisterWindow();
                editor.MainWindow.FavoriteRegisterWindow.Name = "Roll";
                editor.MainWindow.FavoriteRegisterWindow.Ok();

                // A start has the first bin, no borderless and the first roll paper width with its default options.
                editor.Restart();
                area = editor.MainWindow.BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel;
                Assert.False(area.IsBorderlessPrint);
                Assert.Equal(0, area.CurrentRollPaperIndex);
                editor.MainWindow.CurrentFavorite = editor.MainWindow.FavoriteItems.Single();
                editor.MainWindow.FavoriteSelectChanged();
                Assert.Equal(1, area.CurrentInputBinIndex);
                Assert.True(area.IsBorderlessPrint);
                // Borderless printing shows in the document as a margin of 0.
                Assert.Equal(0, editor.Document.Margin_100mm);
                Assert.True(area.IsFitRoll);
                Assert.True(area.IsRotate90Angle);
                Assert.Equal(1, area.CurrentRollPaperIndex);
                area.OpenRollPaperOptionWindow();
                roll = area.RollPaperOptionWindow;
                roll.WindowLoaded();
                Assert.Equal(2, roll.CurrentAutoCuttingIndex);
                Assert.True(roll.IsNoSpacesTopButton);
                // Cancel closes the window without touching the options it showed.
                roll.CancelRollPaperOption();

                // A favorite kept before these were kept brings back its paper and leaves them as they are.
                PreferencesUtils.SetStringValue("Favorites.0.Settings", "PaperSize=IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LETTER");
                // The favorite's settings were overwritten in the preferences with only a paper
                // size, so ReloadFavorites reads them again without a restart.
                editor.MainWindowModel.ReloadFavorites();
                editor.MainWindow.CurrentFavorite = editor.MainWindow.FavoriteItems.Single();
                editor.MainWindow.FavoriteSelectChanged();
                Assert.Equal("IDS_DIRECTPRINTLIBRARY_PAPERSIZE_LETTER", area.CurrentPaperSize.Id);
                // Borderless, fit and rotation keep the values the earlier application set, since
                // the favorite no longer names them.
                Assert.True(area.IsBorderlessPrint && area.IsFitRoll && area.IsRotate90Angle);
                Assert.Equal(1, area.CurrentRollPaperIndex);
            }
        }

        [Fact]
        public void NamesAndFavoritesThatCannotBeKeptAreRefused()
        {
            using (var editor = new EditorModels())
            {
                // An empty name and a 33-character name are each refused, in that order, with
                // their own warning.
                foreach (var name in new[] { "", new string('x', 33) })
                {
                    editor.MainWindow.OpenFavoriteRegisterWindow();
                    editor.MainWindow.FavoriteRegisterWindow.Name = name;
                    editor.MainWindow.FavoriteRegisterWindow.Ok();
                    // Each refused Ok leaves the window open, so Cancel closes it before the next
                    // attempt.
                    editor.MainWindow.FavoriteRegisterWindow.Cancel();
                }
                // Registers 21 favorites, F0 to F20: twenty are kept and the last is refused with
                // the count warning, leaving 20.
                for (int i = 0; i <= 20; i++)
                {
                    editor.MainWindow.OpenFavoriteRegisterWindow();
                    editor.MainWindow.FavoriteRegisterWindow.Name = "F" + i;
                    editor.MainWindow.FavoriteRegisterWindow.Ok();
                }
                // The three warnings come in order: empty name, name length, count.
                Assert.Equal(new[]
                {
                    "IDS_MYSETTINGS_FAVORITE: IDS_MESSAGE_WARNING_FAVORITES_NAME",
                    "IDS_MYSETTINGS_FAVORITE: IDS_MESSAGE_WARNING_FAVORITES_LIMIT_NAME_LENGTH",
                    "IDS_MYSETTINGS_FAVORITE: IDS_MESSAGE_WARNING_FAVORITES_COUNT",
                }, editor.Messages);
                Assert.Equal(20, editor.MainWindow.FavoriteItems.Count);

                // A favorite whose printer is no longer registered gets its warning and changes nothing.
                PreferencesUtils.SetStringValue("Favorites.0.Settings", "Printer=Gone\nPrinterPort=127.0.0.1\nColor.Contrast=9");
                // The restart loads the hand-written settings, newline-separated Key=Value pairs
                // naming a printer that is not registered.
                editor.Restart();
                editor.MainWindow.CurrentFavorite = editor.MainWindow.FavoriteItems[0];
                editor.MainWindow.FavoriteSelectChanged();
                Assert.Equal("IDS_MYSETTINGS_FAVORITE: IDS_MESSAGE_WARNING_FAVORITES_DELETED_PRINTER", editor.Messages.Last());
                // Contrast stays 0 though the favorite holds 9, so the refused favorite changed
                // nothing.
                Assert.Equal(0, editor.MainWindow.ColorSettingsPanelUserControlViewModel.Contrast);
            }
        }

        [Fact]
        public void APrintHistoryEntryIsAppliedAndBecomesAFavorite()
        {
            // The lookup returns "A4" for the A4 paper size key and every other key unchanged.
            ResourceManagerPresentationModelLink.Initialize(key => key == "IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A4" ? "A4" : key, null);
            try
            {
                using (var printer = new Printer(0))
                using (var editor = new EditorModels())
                {
                    PreferencesUtils.SetValue("Printers.Port", printer.Port);
                    PrinterTests.RegisterByAddress(editor);
                    var color = editor.MainWindow.ColorSettingsPanelUserControlViewModel;
                    color.Contrast = 7;
                    // As the print adds each print it hands over.
                    editor.MainWindowModel.AddPrintHistory("Photo 1", "photo.jpg", 0);
                    // Contrast goes back to 0 so that Apply visibly restores the 7 kept with the
                    // history entry.
                    color.Contrast = 0;

                    editor.MainWindow.OpenPrintHistoryWindow();
                    var window = editor.MainWindow.PrintHistoryWindow;
                    Assert.Equal("photo.jpg", Assert.Single(window.PrintHistories).ImageFileName);
                    // Apply is disabled until an entry is selected.
                    Assert.False(window.IsApplyEnabled);
                    window.CurrentPrintHistoryIndex = 0;
                    Assert.True(window.IsApplyEnabled);
                    // Each settings item pairs a label key with its value as text.
                    Assert.Contains(window.CurrentColorSettingsItems, item => item.Item == "IDS_MYSETTINGS_CONTRAST" && item.Content == "7");
                    // The paper size, kept as its key, shows its name.
                    Assert.Contains(window.CurrentBasicSettingsItems, item => item.Item == "IDS_MYSETTINGS_PAPERSIZE" && item.Content == "A4");
                    window.Apply();
                    Assert.Equal(7, color.Contrast);

                    window.OpenAddFavoriteSettingWindow();
                    // The new favorite's name starts as the history entry's title.
                    Assert.Equal("Photo 1", window.AddFavoriteSettingWindow.Name);
                    window.AddFavoriteSettingWindow.Comment = "from a print";
                    window.AddFavoriteSettingWindow.OK();
                    Assert.Null(window.AddFavoriteSettingWindow);
                    // The entry at index 0 is still selected, so DeletePrintHistory removes it.
                    window.DeletePrintHistory();
                    Assert.Empty(window.PrintHistories);
                    // OK keeps both the deletion and the new favorite, as the restart below shows.
                    window.OK();

                    editor.Restart();
                    editor.MainWindow.OpenPrintHistoryWindow();
                    window = editor.MainWindow.PrintHistoryWindow;
                    Assert.Empty(window.PrintHistories);
                    Assert.Equal("from a print", Assert.Single(window.Favorites).Comment);
                    // Apply works on a selected favorite as it does on a selected history entry.
                    window.CurrentFavoriteIndex = 0;
                    window.Apply();
                    Assert.Equal(7, editor.MainWindow.ColorSettingsPanelUserControlViewModel.Contrast);
                }
            }
            finally
            {
                ResourceManagerPresentationModelLink.Terminate();
            }
        }

        [Fact]
        public void OtherSettingsAreKeptTakeEffectAndGoBackToTheDefaults()
        {
            using (var editor = new EditorModels())
            {
                editor.MainWindow.OpenOtherSettingsWindow();
                var window = editor.MainWindow.OtherSettingsWindow;
                var info = window.OtherSettingsInfo;
                Assert.True(info.IsShowPrintableArea);

                // At the first open the configuration has its levels, an output method and its switches enabled.
                var configuration = window.ConfigurationInfo;
                // Five margin levels, with index 2, the middle one, selected at the first open.
                Assert.Equal(5, configuration.MarginBorderlessLevels.Count);
                Assert.Equal(2, configuration.CurrentMarginBorderlessIndex);
                Assert.True(configuration.UsePrint);
                Assert.True(configuration.CanChangeShowAllConfirmDialogs);
                Assert.True(configuration.IsPrintUnitsEnabled);
                Assert.True(configuration.IsPrintAfterCompleteReceptionEnabled);
                // Turning print off and the save box on disables the print-units and
                // after-reception switches.
                configuration.UsePrint = false;
                configuration.UseSaveBox = true;
                Assert.False(configuration.IsPrintUnitsEnabled);
                Assert.False(configuration.IsPrintAfterCompleteReceptionEnabled);
                // Print is turned back on before OK, so the configuration kept uses print.
                configuration.UseSaveBox = false;
                configuration.UsePrint = true;
                configuration.ShowAllConfirmDialogs = true;
                configuration.CurrentMarginBorderlessIndex = 4;
                info.IsShowPrintableArea = false;
                info.IsReflectColorAdjustInPreview = false;
                // Language index 2 becomes the "fr-FR" language ID once OK is pressed, as checked
                // below.
                info.CurrentLanguageIndex = 2;
                info.CurrentMatchingTypeIndexPS = 3;
                // With matching type index 3, ColorMatchingChanged enables the PS reference
                // button.
                info.ColorMatchingChanged();
                Assert.True(info.IsPSReferenceButtonEnabled);
                var profile = Path.Combine(editor.Folder, "monitor.icc");
                // The queued paths answer the next file dialog, so ShowReferenceDialog(1) takes
                // this profile.
                editor.FilesToOpen.Enqueue(new[] { profile });
                info.ShowReferenceDialog(1);
                window.ConfigurationInfo.UseMilimeter = false;
                // Choosing inches gives unit type 2 in the environment after OK.
                window.ConfigurationInfo.UseInch = true;
                // OK closes the window, writes the preferences and updates the environment.
                window.OK();
                Assert.Null(editor.MainWindow.OtherSettingsWindow);
                // Preferences keep booleans as the strings "True" and "False".
                Assert.Equal("False", PreferencesUtils.GetStringValue("OtherSettings.IsShowPrintableArea"));
                Assert.Equal("fr-FR", editor.App.Environment.CurrentLanguageID);
                Assert.Equal(2, editor.App.Environment.CurrentUnitType);

                // After the restart the language, the unit, the profile and the configuration come
                // back from the preferences.
                editor.Restart();
                Assert.Equal("fr-FR", editor.App.Environment.CurrentLanguageID);
                Assert.Equal(2, editor.App.Environment.CurrentUnitType);
                editor.MainWindow.OpenOtherSettingsWindow();
                window = editor.MainWindow.OtherSettingsWindow;
                info = window.OtherSettingsInfo;
                Assert.False(info.IsShowPrintableArea);
                Assert.Equal(profile, info.SelectedPSMonitorProfileName);
                Assert.True(info.IsPSReferenceButtonEnabled);
                Assert.True(window.ConfigurationInfo.UseInch);
                Assert.Equal(4, window.ConfigurationInfo.CurrentMarginBorderlessIndex);
                Assert.True(window.ConfigurationInfo.ShowAllConfirmDialogs);

                // The defaults come back, the configuration's too, but only OK keeps them.
                info.SetDefaultOtherSetting();
                Assert.True(info.IsShowPrintableArea);
                Assert.True(info.IsReflectColorAdjustInPreview);
                Assert.False(info.IsPSReferenceButtonEnabled);
                Assert.Equal(2, window.ConfigurationInfo.CurrentMarginBorderlessIndex);
                Assert.False(window.ConfigurationInfo.ShowAllConfirmDialogs);
                // Cancel drops the defaults shown, so the preferences still hold the values kept
                // before.
                window.Cancel();
                Assert.Equal("False", PreferencesUtils.GetStringValue("OtherSettings.IsShowPrintableArea"));
                Assert.Equal("4", PreferencesUtils.GetStringValue("Configuration.CurrentMarginBorderlessIndex"));
            }
        }

        [Fact]
        public void ThePrivacyPolicyShowsAtEachStartUntilItsOK()
        {
            // The lookup returns "Policy" for the policy message key and every other key
            // unchanged.
            ResourceManagerPresentationModelLink.Initialize(key => key == "IDS_PRIVACYPOLICY_MESSAGE" ? "Policy" : key, null);
            try
            {
                using (var editor = new EditorModels())
                {
                    // Closed without OK, it shows again at the next start.
                    Assert.Equal("Policy", editor.MainWindow.PrivacyPolicyWindow.Text);
                    // Closing the window without Ok records nothing, so the next start shows the
                    // policy again.
                    editor.MainWindow.PrivacyPolicyWindow.WindowClosed();
                    editor.Restart();
                    // Ok records the acceptance and closes the window; no later start shows it.
                    editor.MainWindow.PrivacyPolicyWindow.Ok();
                    Assert.Null(editor.MainWindow.PrivacyPolicyWindow);
                    editor.Restart();
                    Assert.Null(editor.MainWindow.PrivacyPolicyWindow);
                }
            }
            finally
            {
                // Terminate runs even when an assertion fails, so the lookup does not carry over
                // to other tests.
                ResourceManagerPresentationModelLink.Terminate();
            }
        }
    }
}
