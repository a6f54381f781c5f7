using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// A print on its way to the job manager, shown in a print progress window. On a worker thread
    /// each page is rendered in turn into the data file "&lt;JobId&gt;.prn" of the job folder (made if
    /// missing), then the job file is written beside it under a temporary name; back on the UI
    /// thread the job file is renamed to "&lt;JobId&gt;.job", which hands the job over (the job manager
    /// reads only *.job files, see the README), the print goes into the print history and the job
    /// manager is started unless it runs. A stop before then (or a failure) removes both files.
    /// <para>
    /// The data file: the job's print settings as "Key=Value" lines (UTF-8), an empty line, then
    /// each page as a line "PNG &lt;length&gt;" followed by that many bytes of PNG.
    /// </para>
    /// </summary>
    internal sealed class PrintJob
    {
        private const int Visible = 0;
        private const int Collapsed = 2;

        /// <summary>The print history's result of a print that failed (0: printed).</summary>
        internal const int Failed = 1;

        private readonly MainWindowPresentationModel main_;
        private readonly PrintProgressWindowPresentationModel progress_;
        private readonly IList<Func<Bitmap>> pages_;
        private readonly string name_;
        private readonly string imageFileName_;
        private readonly Action closeProgress_;
        private readonly List<string> settingLines_;
        private readonly List<string> jobLines_;
        private readonly string dataFile_;
        private readonly string jobFile_;
        private readonly string writtenJobFile_;
        private volatile bool isStopped_;

        /// <summary>Takes the printer, copies and print settings in force (on the UI thread).</summary>
        internal PrintJob(MainWindowPresentationModel main, PrintProgressWindowPresentationModel progress, IList<Func<Bitmap>> pages,
            string name, string imageFileName, Action closeProgress)
        {
            main_ = main;
            progress_ = progress;
            pages_ = pages;
            name_ = name;
            imageFileName_ = imageFileName;
            closeProgress_ = closeProgress;
            settingLines_ = main.BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.PrintSettingLines();

            var now = DateTime.Now;
            var jobId = now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            dataFile_ = Path.Combine(JobManagerUtility.Folder, jobId + ".prn");
            jobFile_ = Path.Combine(JobManagerUtility.Folder, jobId + ".job");
            writtenJobFile_ = Path.ChangeExtension(jobFile_, ".tmp");
            var printer = main.CurrentPrinter;
            jobLines_ = new List<string>
            {
                "JobName=" + name,
                "PrinterId=" + printer.SerialNo,
                "PrinterName=" + printer.Name,
                "PortName=" + printer.PortName,
                "DisplayPortName=" + printer.PortName,
                "Timestamp=" + now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                "Copies=" + main.NumberOfCopy.ToString(CultureInfo.InvariantCulture),
                "Steps=1",
                "IsUsb=false",
                "PageCount=" + pages.Count.ToString(CultureInfo.InvariantCulture),
                "DataFile=" + Path.GetFileName(dataFile_),
            };
        }

        /// <summary>Shows the job in its progress window and starts writing it off the UI thread.</summary>
        internal void Start()
        {
            var copies = main_.NumberOfCopy;
            progress_.Job = this;
            progress_.MaxPageNumber = (uint)pages_.Count;
            progress_.CopiesNumber = (uint)copies;
            progress_.CopiesVisibility = copies > 1 ? Visible : Collapsed;
            progress_.CrpMessageVisibility = main_.BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.UsingCRPState == 1 ? Visible : Collapsed;
            PrinterConnection.InBackground(main_, Write);
        }

        /// <summary>Stops the job before it is handed over and closes its progress window (UI thread).</summary>
        internal void Stop()
        {
            isStopped_ = true;
            closeProgress_();
        }

        /// <summary>Renders the pages into the data file and writes the job file (worker thread).</summary>
        private void Write(CancellationToken token)
        {
            var failed = false;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dataFile_));
                using (var stream = File.Create(dataFile_))
                {
                    WriteText(stream, string.Join("\n", settingLines_) + "\n\n");
                    for (int i = 0; i < pages_.Count && !isStopped_ && !token.IsCancellationRequested; i++)
                    {
                        var number = i + 1;
                        PrinterConnection.OnUiThread(() => progress_.CurrentPageNumber = number);
                        using (var page = pages_[i]())
                        using (var png = new MemoryStream())
                        {
                            page.Save(png, ImageFormat.Png);
                            WriteText(stream, "PNG " + png.Length.ToString(CultureInfo.InvariantCulture) + "\n");
                            png.WriteTo(stream);
                        }
                        var percent = (byte)(number * 100 / pages_.Count);
                        PrinterConnection.OnUiThread(() => progress_.CurrentPrintProgressValue = percent);
                    }
                }
                File.WriteAllLines(writtenJobFile_, jobLines_, new UTF8Encoding(false));
            }
            catch (Exception)
            {
                // A page that could not be rendered (an image gone) or a file not written.
                failed = true;
            }
            if (token.IsCancellationRequested)
            {
                isStopped_ = true;
            }
            PrinterConnection.OnUiThread(() => Finish(failed));
        }

        /// <summary>
        /// Hands the job over unless it was stopped or failed, in which case its files go; a print
        /// that was not stopped is added to the print history and its progress window closes
        /// (UI thread).
        /// </summary>
        private void Finish(bool failed)
        {
            var handOver = !isStopped_ && !failed;
            if (handOver)
            {
                File.Move(writtenJobFile_, jobFile_);
            }
            else
            {
                Delete(dataFile_);
                Delete(writtenJobFile_);
            }
            if (isStopped_)
            {
                return;
            }
            main_.AddPrintHistory(name_, imageFileName_, handOver ? 0 : Failed);
            closeProgress_();
            if (handOver)
            {
                JobManagerUtility.StartUnlessRunning();
            }
            else
            {
                Services.ShowMessageBox(main_, Services.GetString("IDS_MAIN_APPNAME"), Services.GetString("IDS_MESSAGE_ERR_ERROR_OCCURRED"),
                    MessageBox.Button.OK, MessageBox.Image.Error, MessageBox.Result.OK);
            }
        }

        private static void WriteText(Stream stream, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void Delete(string file)
        {
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
    }
}
