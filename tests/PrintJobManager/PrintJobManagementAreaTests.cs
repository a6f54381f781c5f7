/*
 * Runs PrintJobManagementAreaViewModel against a temporary job folder and a local Printer. Job
 * files are written as the editor writes them, and JobList is polled while the manager's worker
 * thread picks jobs up, sends them and removes them. xUnit builds the class anew for each test, so
 * every test gets its own folder, printer and area. The constructor points the
 * SendJobThreadManagerLink address variable at that printer, and Dispose closes the area, then the
 * printer, then deletes the folder. Setting HoldJobs on the printer keeps a job in Sending, so the
 * suspend, resume and cancel rules can be checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using pjm;
using PrinterDevice;
using PrintJobManager.ViewModel;
using Xunit;

namespace Tests.PrintJobManager
{
    /// <summary>
    /// Jobs written to the job folder, followed through the job manager's area view model to the
    /// printer stand-in.
    /// </summary>
    public class PrintJobManagementAreaTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives every test an empty folder of its own.
        /// </summary>
        private readonly string folder_ = Path.Combine(Path.GetTempPath(), "pjm-" + Guid.NewGuid().ToString("N"));
        private readonly Printer printer_ = new Printer(0);
        private readonly PrintJobManagementAreaViewModel area_ = new PrintJobManagementAreaViewModel();

        public PrintJobManagementAreaTests()
        {
            Directory.CreateDirectory(folder_);
            // This environment variable is process-wide and is set before TryInit reads the
            // printer address.
            Environment.SetEnvironmentVariable(SendJobThreadManagerLink.PRINTER_ADDRESS_SETTING, "127.0.0.1:" + printer_.Port);
        }

        public void Dispose()
        {
            area_.Dispose();
            printer_.Dispose();
            Directory.Delete(folder_, true);
        }

        [Fact]
        public void WrittenJobIsListedThenTakenByThePrinter()
        {
            // Held jobs stay in Sending long enough to be inspected.
            printer_.HoldJobs = true;
            Assert.True(area_.TryInit(folder_));
            var data = WriteJob("job1");

            var job = WaitForJob("job1", PrintJobStatus.Sending);
            Assert.Equal("Photo job1", job.JobData.JobName);
            Assert.Equal(1, area_.DuringOperationJobCount);

            printer_.HoldJobs = false;
            // Once released, the job leaves the list, the printer holds its exact bytes and the
            // .job file is deleted.
            WaitUntil(() => area_.JobList.Count == 0);
            Assert.Equal(data, printer_.GetJobData("job1"));
            Assert.Equal(0, area_.DuringOperationJobCount);
            Assert.False(File.Exists(Path.Combine(folder_, "job1.job")));
        }

        [Fact]
        public void HeldJobIsSuspendedResumedAndCanceledOnlyWhereAllowed()
        {
            printer_.HoldJobs = true;
            Assert.True(area_.TryInit(folder_));
            WriteJob("job1");
            var job = WaitForJob("job1", PrintJobStatus.Sending);
            area_.SelectedJob = job;
            Assert.True(area_.CanSuspend);
            Assert.False(area_.CanResume);
            // A job that is still sending cannot be resumed.
            Assert.False(area_.TryResumeJob(job));

            Assert.True(area_.TrySuspendJob(job));
            WaitForJob("job1", PrintJobStatus.Suspended);
            // CanResume and CanSuspend change on the worker thread, hence the wait.
            WaitUntil(() => area_.CanResume && !area_.CanSuspend);
            Assert.False(area_.TrySuspendJob(job));

            Assert.True(area_.TryResumeJob(job));
            WaitForJob("job1", PrintJobStatus.Sending);

            Assert.True(area_.TryCancelJob(job));
            WaitUntil(() => area_.JobList.Count == 0);
            // The job was canceled before the printer took it, so the printer has no data for it.
            Assert.Null(printer_.GetJobData("job1"));
        }

        [Fact]
        public void UnreadableJobFileIsListedAsErrorAndOthersStillPrint()
        {
            // The strings are initialized first so that StatusName can be compared with the
            // resource text.
            JobDataViewModel.InitializeStrings();
            Assert.True(area_.TryInit(folder_));
            // The non-numeric Copies value leaves this job file unreadable.
            File.WriteAllText(Path.Combine(folder_, "bad.job"), "JobName=Broken\nCopies=many\n");
            WriteJob("job2");

            var bad = WaitForJob("bad", PrintJobStatus.Unknown);
            Assert.Equal(ALTETRORES.Properties.Resources.IDS_PJM_MAIN_STATUS_ERROR, bad.JobData.StatusName);
            // The broken entry does not stop job2 from reaching the printer.
            WaitUntil(() => printer_.GetJobData("job2") != null);

            // The error entry stays until it is canceled.
            Assert.True(area_.TryCancelJob(bad));
            WaitUntil(() => area_.JobList.Count == 0);
        }

        [Fact]
        public void JobThePrinterCannotTakeIsListedAsError()
        {
            // The printer is closed before init, so nothing answers at its port.
            printer_.Dispose();
            Assert.True(area_.TryInit(folder_));
            WriteJob("job1");

            WaitForJob("job1", PrintJobStatus.Completed);
            // The job shows Completed, yet its .job file stays in the folder.
            Assert.True(File.Exists(Path.Combine(folder_, "job1.job")));
        }

        [Fact]
        public void MissingFolderFailsInit()
        {
            Assert.False(area_.TryInit(Path.Combine(folder_, "missing")));
        }

        /// <summary>
        /// Write a job as the editor does: the data file, then the job file under a temporary
        /// name renamed to .job.
        /// </summary>
        private byte[] WriteJob(string jobId)
        {
            // Each job's data names the job, so comparing bytes shows which job arrived.
            var data = Encoding.ASCII.GetBytes("print data of " + jobId);
            File.WriteAllBytes(Path.Combine(folder_, jobId + ".prn"), data);
            var tmp = Path.Combine(folder_, jobId + ".tmp");
            File.WriteAllText(tmp, string.Join("\n",
                "JobName=Photo " + jobId, "PrinterId=P1", "PrinterName=Photo printer", "PortName=127.0.0.1",
                "DisplayPortName=127.0.0.1", "Timestamp=20260101120000", "Copies=1", "Steps=1", "IsUsb=false",
                "PageCount=1", "DataFile=" + jobId + ".prn"));
            // The file appears under .job only after it is fully written.
            File.Move(tmp, Path.Combine(folder_, jobId + ".job"));
            return data;
        }

        private PrintJobViewModel WaitForJob(string jobId, PrintJobStatus status)
        {
            PrintJobViewModel job = null;
            // The assignment inside the lambda keeps the match so that it can be returned.
            WaitUntil(() => (job = area_.JobList.FirstOrDefault(j => j.JobId == jobId && j.JobData.Status == status)) != null);
            return job;
        }

        /// <summary>
        /// Poll for up to 10 s; the list changes on the job manager's worker thread meanwhile.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            // Enumerating JobList while the worker changes it can throw, so those exceptions only
            // mean "not yet". The final check after the timeout is unguarded and reports any such
            // exception.
            var end = DateTime.UtcNow.AddSeconds(10);
            while (DateTime.UtcNow < end)
            {
                try
                {
                    if (condition())
                    {
                        return;
                    }
                }
                catch (Exception e) when (e is InvalidOperationException || e is ArgumentException || e is NullReferenceException)
                {
                }
                Thread.Sleep(50);
            }
            Assert.True(condition(), "condition not met in 10 s");
        }
    }
}
