using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// Printing the document: it can be printed with a current printer and images placed; the print
    /// confirm window shows what is printed (unless the user chose not to see it), then each page
    /// is rendered as it prints and handed to the job manager (<see cref="PrintJob"/>).
    /// </summary>
    public partial class MainWindowPresentationModel
    {
        /// <summary>The preference that keeps the choice not to see the print confirm window.</summary>
        public const string NotShowPrintConfirmWindowKey = "Print.IsNotShowPrintConfirmWindow";

        partial void StartPrinting()
        {
            Document.Changed += RefreshPrintEnable;
            RefreshPrintEnable();
        }

        /// <summary>Print is enabled with a current printer and an image placed on a page (after every document and printer change).</summary>
        internal void RefreshPrintEnable()
        {
            IsPrintEnable = currentPrinter_ != null && Document.Pages.Any(p => p.Slots.Any(s => s.ImageId != 0));
        }

        /// <summary>
        /// Opens the print confirm window with what is printed, or prints at once when the user
        /// chose not to see it (and the configuration does not show every confirmation).
        /// </summary>
        private void ConfirmPrint()
        {
            if (!isPrintEnable_)
            {
                return;
            }
            if (PreferencesUtils.GetBoolValue(NotShowPrintConfirmWindowKey)
                && !PreferencesUtils.GetBoolValue(ConfigurationInfoPresentationModel.Prefix + ".ShowAllConfirmDialogs"))
            {
                PrintDocument();
                return;
            }
            // The window is filled before it is handed to PrintConfirmWindow, whose view opens it modally.
            var print = basicSettingsPanelUserControlViewModel_.PrintSettingsAreaViewModel;
            var confirm = Construct(new PrintConfirmWindowPresentationModel());
            confirm.PrintInfoItems = new List<string>
            {
                InfoLine("IDS_PRINT_STRING_PRINTER", currentPrinter_.DisplayName),
                InfoLine("IDS_PRINT_PAPERSIZE", print.CurrentPaperSize == null ? null : print.CurrentPaperSize.DisplayName),
                InfoLine("IDS_PRINT_MEDIATYPE", print.CurrentMediaType == null ? null : print.CurrentMediaType.Name),
                InfoLine("IDS_PRINT_STRING_PRINT_QUALITY", ItemAt(print.PrintQualityItems, print.CurrentPrintQualityIndex, q => q.Name)),
                InfoLine("IDS_PRINT_COPY_COUNT", numberOfCopy_.ToString(CultureInfo.CurrentCulture)),
                InfoLine("IDS_PRINT_STRING_PAGES", Document.Pages.Count.ToString(CultureInfo.CurrentCulture)),
            };
            confirm.CrpWarningMessage = print.UsingCRPState == 1 ? Services.GetString("IDS_MAIN_CRP_DESCRIPTION") : null;
            confirm.RollPaperWarningMessage = print.IsRollPaper ? Services.GetString("IDS_SPECIFY_ROLLPAPER_DIALOG_DESCRIPTION") : null;
            PrintConfirmWindow = confirm;
        }

        private static string InfoLine(string captionKey, string value)
        {
            return Services.GetString(captionKey) + ": " + value;
        }

        /// <summary>The print confirm window's OK: keeps whether to see it again, closes it and prints.</summary>
        internal void PrintConfirmed(bool isNotShowPrintConfirmWindow)
        {
            PreferencesUtils.SetValue(NotShowPrintConfirmWindowKey, isNotShowPrintConfirmWindow);
            ClosePrintConfirmWindow();
            PrintDocument();
        }

        /// <summary>Prints every page of the document, each rendered at the print quality's resolution.</summary>
        private void PrintDocument()
        {
            var document = Document;
            var dpi = basicSettingsPanelUserControlViewModel_.PrintSettingsAreaViewModel.Resolution_dpi;
            var pages = document.Pages.Select(page => (Func<Bitmap>)(() => PageRenderer.RenderPage(document, page, dpi))).ToList();
            var first = document.Pages.SelectMany(p => p.Slots).Select(document.ImageOf).First(image => image != null);
            // The print starts before its progress window is handed over: the view opens it modally,
            // and it closes itself when the job is handed over, fails or is stopped.
            var progress = Construct(new PrintProgressWindowPresentationModel());
            PrintPages(progress, pages, first.FileName, first.FileName, ClosePrintProgressWindow);
            PrintProgressWindow = progress;
        }

        /// <summary>
        /// Prints pages with the current printer (there must be one), copies and print settings,
        /// shown in a print progress window that is handed to its owner's property afterwards: each page is made by its function on a worker
        /// thread (a bitmap of the paper at <see cref="PrintSettingsAreaPresentationModel.Resolution_dpi"/>,
        /// disposed once written) and the job goes to the job manager; <paramref name="closeProgress"/>
        /// closes the progress window through its owner when the job is handed over, fails or is
        /// stopped. The print goes into the print history under <paramref name="name"/> and
        /// <paramref name="imageFileName"/>. Pattern print calls it too.
        /// </summary>
        public void PrintPages(PrintProgressWindowPresentationModel progress, IList<Func<Bitmap>> pages, string name, string imageFileName, Action closeProgress)
        {
            new PrintJob(this, progress, pages, name, imageFileName, closeProgress).Start();
        }
    }
}
