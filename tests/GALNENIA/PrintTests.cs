/*
 * Runs whole prints through the main window's and other windows' links with a test printer at a
 * local address, then reads what reaches disk: the job and data files in the test's job folder,
 * the print history and, in one test, the pages the printer saves. Modal windows are answered by
 * callbacks registered with ShowModally before the call that opens them. Each callback runs while
 * its window is open, making choices or recording what the window shows. Where no callback is
 * registered, the window stays open on its property and the test drives it directly. FinishPrint
 * then waits for the worker and runs what it queued for the UI thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

using GALNENIA.ViewModel.Windows;
using GALNENIA.Utility;
using galnenia.view_model;
using pjm;
using PrinterDevice;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>
    /// Printing driven through the links as the views drive it, with a printer stand-in registered
    /// and current (2 x 3 in paper, the fast quality's 150 dpi, so that pages are small) and a job
    /// folder of the test's own. The UI thread's context is the test's: what the print's worker
    /// leaves for the UI thread runs when the test says.
    /// </summary>
    [Collection("GALNENIA presentation models")]
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// Small pages: 2 x 3 in at the fast quality. Bin index 1 is roll paper, which the warning
        /// test uses.
        /// </summary>
        private readonly Printer printer_ = new Printer(0, "Name=Studio", "SerialNumber=S1",
            "PaperSizes=IDS_DIRECTPRINTLIBRARY_PAPERSIZE_2X3", "PrintQualities=IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_FAST",
            "InputBins=IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_TOP_FEED,IDS_DIRECT_PRINT_LIBRARY_INPUTBIN_ROLLPAPER1");
        private readonly EditorModels editor_ = new EditorModels();
        /// <summary>
        /// Serves as the UI thread's context. Work posted to it runs only when Run is called, as
        /// FinishPrint does.
        /// </summary>
        private readonly UiQueue ui_ = new UiQueue();
        /// <summary>
        /// The job folder in use before this test, put back in Dispose.
        /// </summary>
        private readonly string previousJobs_ = JobManagerUtility.Folder;
        private readonly string jobs_;

        public PrintTests()
        {
            jobs_ = Path.Combine(editor_.Folder, "DirectPrint");
            // Jobs are written under the editor's own folder, so each test sees only its own job
            // files.
            JobManagerUtility.Folder = jobs_;
            // The port is stored so that registering by address reaches this printer.
            PreferencesUtils.SetValue("Printers.Port", printer_.Port);
        }

        public void Dispose()
        {
            // The job folder is restored first, before the objects it was pointed under are
            // disposed.
            JobManagerUtility.Folder = previousJobs_;
            ui_.Dispose();
            editor_.Dispose();
            printer_.Dispose();
        }

        [Fact]
        public void TwoPagesGoThroughTheJobManagerToThePrinterWhichSavesThem()
        {
            var printed = Directory.CreateDirectory(Path.Combine(editor_.Folder, "printed")).FullName;
            // The printer saves each page it receives here as an image file.
            printer_.OutputFolder = printed;
            PrinterTests.RegisterByAddress(editor_);
            editor_.OpenImages(editor_.WriteImage("red.png", 60, 40, Color.Red), editor_.WriteImage("blue.png", 40, 60, Color.Blue));
            Assert.Equal(2, editor_.Document.Pages.Count);
            editor_.MainWindow.NumberOfCopy = 2;
            // Registered before OpenOtherSettingsWindow below, which shows this window modally and
            // runs the callback.
            editor_.ShowModally<OtherSettingsWindowPresentationModelLink>("MainWindowPresentationModelLink.OtherSettingsWindow", window =>
            {
                var configuration = window.ConfigurationInfo;
                configuration.IsPrintPageByPage = true;
                configuration.IsPrintUnits = true;
                // Index 4 reaches the data file as the LARGE margin-borderless level, as asserted
                // below.
                configuration.CurrentMarginBorderlessIndex = 4;
                configuration.IsPrintTopQuality = true;
                configuration.IsPrintOneWay = true;
                // Output goes to the save box rather than to printing, which is written as
                // OutputMethod=SaveBox.
                configuration.UsePrint = false;
                configuration.UseSaveBox = true;
                configuration.PrintAfterCompleteReception = true;
                window.OK();
            });
            editor_.MainWindow.OpenOtherSettingsWindow();

            // The views open the confirm and progress windows modally: the print runs from
            // StartPrint to the job handed over while they are open.
            string[] items = null;
            // A non-null start value, so the null asserted later can only come from the confirm
            // window having no roll paper warning.
            string rollPaperWarning = "none read";
            uint pageCount = 0;
            var started = false;
            // Replaces the job manager's start with a flag that the test checks, and is reset to
            // null once the print returns.
            JobManagerUtility.StartJobManager = () => started = true;
            editor_.ShowModally<PrintConfirmWindowPresentationModelLink>("MainWindowPresentationModelLink.PrintConfirmWindow", confirm =>
            {
                items = confirm.PrintInfoItems.ToArray();
                rollPaperWarning = confirm.RollPaperWarningMessage;
                confirm.Ok();
            });
            editor_.ShowModally<PrintProgressWindowPresentationModelLink>("MainWindowPresentationModelLink.PrintProgressWindow", progress => pageCount = progress.MaxPageNumber);
            // Returns after both callbacks have run. By then the progress window has closed and
            // the job has been handed over.
            editor_.MainWindow.StartPrint();
            JobManagerUtility.StartJobManager = null;
            Assert.Contains("IDS_PRINT_STRING_PRINTER: Studio", items);
            Assert.Contains("IDS_PRINT_STRING_PAGES: 2", items);
            Assert.Contains("IDS_PRINT_COPY_COUNT: 2", items);
            Assert.Null(rollPaperWarning);
            Assert.Equal(2u, pageCount);
            Assert.Null(editor_.MainWindow.PrintProgressWindow);
            Assert.True(started);
            // One page-number change for each of the two pages.
            Assert.Equal(2, editor_.Fired("PrintProgressWindowPresentationModelLink.CurrentPageNumber"));
            var history = FavoriteEntry.Load(FavoriteEntry.PrintHistoryKey).Single();
            // A result of 0 for the finished print, named after the first image.
            Assert.Equal(0, history.Result);
            Assert.Equal("red.png", history.ImageFileName);

            // Exactly one job file. Its DataFile line names the data file relative to the job
            // folder.
            var job = File.ReadAllLines(Directory.GetFiles(jobs_, "*.job").Single());
            Assert.Contains("PortName=127.0.0.1:" + printer_.Port, job);
            Assert.Contains("PageCount=2", job);
            var data = Path.Combine(jobs_, job.Single(l => l.StartsWith("DataFile=")).Substring("DataFile=".Length));
            // The print settings lines that the printer gets: the area's, the copies and the configuration's.
            var settings = File.ReadLines(data).TakeWhile(l => l.Length > 0).ToArray();
            Assert.Equal("PaperSize=IDS_DIRECTPRINTLIBRARY_PAPERSIZE_2X3", settings.First());
            // Copies appear in the job file as well as in the settings.
            Assert.Contains("Copies=2", job);
            Assert.All(new[] { "Copies=2", "PageByPage=true", "Collate=true", "MarginBorderlessLevel=IDS_DIRECT_PRINT_LIBRARY_MARGINBORDERLESSLEVEL_LARGE",
                "TopQuality=true", "OneWay=true", "OutputMethod=SaveBox", "PrintAfterReception=true" }, line => Assert.Contains(line, settings));

            // The job goes to the printer at its own address.
            Environment.SetEnvironmentVariable(SendJobThreadManagerLink.PRINTER_ADDRESS_SETTING, null);
            // With the address override cleared, the sender uses the job's PortName, which points
            // at the test printer.
            using (var sender = new SendJobThreadManagerLink())
            {
                // setup starts sending from the job folder. The wait ends once every file there
                // has been consumed.
                Assert.True(sender.setup(jobs_, jobs => { }));
                PrinterTests.WaitUntil(() => Directory.GetFiles(jobs_).Length == 0);
            }
            // Sorted by name, so that pages[0] is the first page.
            var pages = Directory.GetFiles(printed).OrderBy(f => f).ToArray();
            Assert.Equal(2, pages.Length);
            using (var first = new Bitmap(pages[0]))
            using (var second = new Bitmap(pages[1]))
            {
                // 2 x 3 in at 150 dpi, the images in their pages' order.
                Assert.Equal(new Size(300, 450), first.Size);
                Assert.Equal(new Size(300, 450), second.Size);
                // (150, 225) is the centre of a 300 x 450 page, where each page shows its own
                // image's colour.
                Assert.Equal(Color.Red.ToArgb(), first.GetPixel(150, 225).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), second.GetPixel(150, 225).ToArgb());
            }
        }

        [Fact]
        public void AStopLeavesNoJobAndTheConfirmWindowStaysHiddenOnceDeclined()
        {
            PrinterTests.RegisterByAddress(editor_);
            editor_.OpenImages(editor_.WriteImage("red.png", 60, 40, Color.Red));
            // No callbacks are registered, so the confirm window stays open on its property.
            editor_.MainWindow.StartPrint();
            var confirm = editor_.MainWindow.PrintConfirmWindow;
            // Ticking "do not show" and then confirming hides the confirm window for later prints.
            confirm.IsNotShowPrintConfirmWindow = true;
            confirm.Ok();
            // Stopping closes the progress window at once. FinishPrint still waits for the worker
            // before the checks for no job and no history.
            editor_.MainWindow.PrintProgressWindow.StopPrint();
            Assert.Null(editor_.MainWindow.PrintProgressWindow);
            FinishPrint();
            Assert.Empty(Directory.GetFiles(jobs_));
            Assert.Empty(FavoriteEntry.Load(FavoriteEntry.PrintHistoryKey));

            // Declined, the confirm window is skipped until the configuration shows every confirmation.
            editor_.MainWindow.StartPrint();
            // This start skips the confirm window and goes straight to progress.
            Assert.Null(editor_.MainWindow.PrintConfirmWindow);
            editor_.MainWindow.PrintProgressWindow.StopPrint();
            FinishPrint();
            // Showing every confirmation brings the declined window back.
            PreferencesUtils.SetValue("Configuration.ShowAllConfirmDialogs", true);
            editor_.MainWindow.StartPrint();
            Assert.NotNull(editor_.MainWindow.PrintConfirmWindow);
        }

        [Fact]
        public void PrintNeedsAPrinterAndAnImageAndAFailedPrintIsReportedAndLeavesNoJob()
        {
            var red = editor_.WriteImage("red.png", 60, 40, Color.Red);
            editor_.OpenImages(red);
            // An open image alone does not enable printing; a registered printer is also needed.
            Assert.False(editor_.MainWindow.IsPrintEnable);
            PrinterTests.RegisterByAddress(editor_);
            Assert.True(editor_.MainWindow.IsPrintEnable);

            // With CRP, on roll paper: both warnings.
            var area = editor_.MainWindow.BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel;
            // CRP turned on and the roll paper bin (index 1) each add their own warning to the
            // confirm window.
            area.UpdateCRPSettings(true);
            area.CurrentInputBinIndex = 1;
            area.SelectedInputBin();
            editor_.MainWindow.StartPrint();
            var confirm = editor_.MainWindow.PrintConfirmWindow;
            Assert.Equal("IDS_MAIN_CRP_DESCRIPTION", confirm.CrpWarningMessage);
            Assert.Equal("IDS_SPECIFY_ROLLPAPER_DIALOG_DESCRIPTION", confirm.RollPaperWarningMessage);

            // The image is gone before its page is rendered.
            File.Delete(red);
            // Cleared, so that only the print's own error is counted.
            editor_.Messages.Clear();
            // Rendering fails on the deleted file. The result is one error message, a closed
            // progress window, no job, and a history entry with a nonzero result.
            confirm.Ok();
            FinishPrint();
            Assert.Equal(new[] { "IDS_MAIN_APPNAME: IDS_MESSAGE_ERR_ERROR_OCCURRED" }, editor_.Messages);
            Assert.Null(editor_.MainWindow.PrintProgressWindow);
            Assert.Empty(Directory.GetFiles(jobs_));
            Assert.NotEqual(0, FavoriteEntry.Load(FavoriteEntry.PrintHistoryKey).Single().Result);

            editor_.MainWindow.OpenPrinterRemoveWindow();
            // Removing the only printer disables printing again.
            editor_.MainWindow.PrinterRemoveWindow.Printers.Single().IsTarget = true;
            editor_.MainWindow.PrinterRemoveWindow.Ok();
            Assert.False(editor_.MainWindow.IsPrintEnable);
        }

        [Fact]
        public void APatternSheetIsPrintedThroughTheSamePath()
        {
            PrinterTests.RegisterByAddress(editor_);
            editor_.OpenImages(editor_.WriteImage("red.png", 60, 40, Color.Red));
            var panel = editor_.MainWindow.ColorSettingsPanelUserControlViewModel;
            // The colour panel's view opens the pattern print window modally, and that window's
            // view its progress window: the sheet prints from StartPrint to the job handed over
            // while they are open.
            var draws = 0;
            uint pageCount = 0;
            // Registered first, because the pattern window's StartPrint, inside the next callback,
            // opens this progress window.
            editor_.ShowModally<PrintProgressWindowPresentationModelLink>("PatternPrintWindowPresentationModelLink.PrintProgressWindow", progress => pageCount = progress.MaxPageNumber);
            editor_.ShowModally<PatternPrintWindowPresentationModelLink>("ColorSettingsPanelUserControlPresentationModelLink.PatternPrintWindow", window =>
            {
                // The pattern sheet's nine drawn patterns, which make up one page.
                draws = window.PatternImageDraws_mm.Count;
                window.StartPrint();
                // Cancel closes the pattern window after the print, which the null check below
                // confirms.
                window.Cancel();
            });
            panel.OpenPatternPrintWindow();
            Assert.Equal(9, draws);
            Assert.Equal(1u, pageCount);
            Assert.Null(panel.PatternPrintWindow);

            var job = File.ReadAllLines(Directory.GetFiles(jobs_, "*.job").Single());
            Assert.Contains("PageCount=1", job);
            // The history records the open image even for a pattern sheet.
            Assert.Equal("red.png", FavoriteEntry.Load(FavoriteEntry.PrintHistoryKey).Single().ImageFileName);
        }

        /// <summary>Waits until the print's worker has ended, then runs what it left for the UI thread.</summary>
        private void FinishPrint()
        {
            // CheckTaskState refreshes TaskState, which stays true while the worker runs, so the
            // state is polled until it clears.
            PrinterTests.WaitUntil(() =>
            {
                editor_.App.CheckTaskState();
                return !editor_.App.TaskState;
            });
            // Runs only after the worker has ended, so the queued completion work sees the final
            // state.
            ui_.Run();
        }
    }
}
