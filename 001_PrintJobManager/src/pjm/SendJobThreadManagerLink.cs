using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace pjm
{
    /// <summary>
    /// Class: watches the job folder, sends each job in turn to its printer on a worker thread,
    /// keeps each job's status and calls back with the job list when it changes.
    /// The callback always comes on the worker thread.
    /// </summary>
    public class SendJobThreadManagerLink : IDisposable
    {
        /// <summary>Setting (environment variable) "host:port" that sends every job to one printer, e.g. "127.0.0.1:9100"</summary>
        public const string PRINTER_ADDRESS_SETTING = "PJM_PRINTER_ADDRESS";
        /// <summary>Printer port used when the address has none</summary>
        private const int PRINTER_PORT = 9100;
        /// <summary>Job file pattern</summary>
        private const string JOB_FILE_PATTERN = "*.job";
        /// <summary>Folder poll interval (ms)</summary>
        private const int POLL_INTERVAL = 300;
        /// <summary>Printer reply poll interval (microseconds)</summary>
        private const int REPLY_POLL_INTERVAL = 100000;

        /// <summary>Guards the job tables</summary>
        private readonly object lock_ = new object();
        /// <summary>Job IDs in the order they were found</summary>
        private readonly List<string> jobIds_ = new List<string>();
        /// <summary>Jobs by job ID</summary>
        private readonly Dictionary<string, JobDataViewModelLink> jobs_ = new Dictionary<string, JobDataViewModelLink>();
        /// <summary>Files of each job (job file first, then its data file)</summary>
        private readonly Dictionary<string, string[]> jobFiles_ = new Dictionary<string, string[]>();
        /// <summary>Command waiting to go to the printer, by job ID</summary>
        private readonly Dictionary<string, string> commands_ = new Dictionary<string, string>();
        /// <summary>Wakes the worker</summary>
        private readonly AutoResetEvent signal_ = new AutoResetEvent(false);

        /// <summary>Job folder</summary>
        private string folder_;
        /// <summary>Job list callback</summary>
        private Action<IDictionary<string, JobDataViewModelLink>> callback_;
        /// <summary>Worker thread</summary>
        private Thread worker_;
        /// <summary>The job list changed since the last callback</summary>
        private bool isChanged_;
        /// <summary>Worker stop request</summary>
        private volatile bool isStopping_;


        /// <summary>
        /// Start watching the job folder and sending its jobs
        /// </summary>
        /// <param name="folder">Job folder</param>
        /// <param name="callback">Called with the job list when it changes</param>
        /// <returns>true: success / false: the folder does not exist</returns>
        public bool setup(string folder, Action<IDictionary<string, JobDataViewModelLink>> callback)
        {
            if (!Directory.Exists(folder))
            {
                return false;
            }

            this.folder_ = folder;
            this.callback_ = callback;
            this.worker_ = new Thread(this.Run) { IsBackground = true, Name = "SendJobThread" };
            this.worker_.Start();
            return true;
        }

        /// <summary>
        /// Suspend the job being sent
        /// </summary>
        /// <param name="printerId">Printer ID</param>
        /// <param name="jobId">Job ID</param>
        /// <returns>true: asked of the printer / false: not allowed in the job's status</returns>
        public bool suspendJob(string printerId, string jobId)
        {
            return this.Request(printerId, jobId, PrintJobStatus.Sending, PrintJobStatus.Stopping, "SUSPEND");
        }

        /// <summary>
        /// Resume the suspended job
        /// </summary>
        /// <param name="printerId">Printer ID</param>
        /// <param name="jobId">Job ID</param>
        /// <returns>true: asked of the printer / false: not allowed in the job's status</returns>
        public bool resumeJob(string printerId, string jobId)
        {
            return this.Request(printerId, jobId, PrintJobStatus.Suspended, PrintJobStatus.Resuming, "RESUME");
        }

        /// <summary>
        /// Cancel a job: one at the printer is canceled there, one not sent (or failed) at once
        /// </summary>
        /// <param name="printerId">Printer ID</param>
        /// <param name="jobId">Job ID</param>
        /// <returns>true: canceled or asked of the printer / false: not allowed in the job's status</returns>
        public bool cancelJob(string printerId, string jobId)
        {
            lock (this.lock_)
            {
                var job = this.FindJob(printerId, jobId);
                if (job == null || !CanCancel(job.Status))
                {
                    return false;
                }
                if (job.Status == PrintJobStatus.Sending || job.Status == PrintJobStatus.Suspended)
                {
                    this.commands_[jobId] = "CANCEL";
                }
                else
                {
                    this.Finish(jobId, PrintJobStatus.Canceled);
                }
            }
            this.signal_.Set();
            return true;
        }

        /// <summary>
        /// Get the operations allowed on a job
        /// </summary>
        /// <param name="jobId">Job ID (null: no job)</param>
        /// <returns>Allowed operations</returns>
        public ExecutableJobFunctionStateModelLink getExecutableJobFunctionState(string jobId)
        {
            var state = new ExecutableJobFunctionStateModelLink();
            lock (this.lock_)
            {
                JobDataViewModelLink job;
                if (jobId != null && this.jobs_.TryGetValue(jobId, out job))
                {
                    state.CanSuspend = job.Status == PrintJobStatus.Sending;
                    state.CanResume = job.Status == PrintJobStatus.Suspended;
                    state.CanCancel = CanCancel(job.Status);
                }
            }
            return state;
        }

        /// <summary>
        /// Stop the worker
        /// </summary>
        public void Dispose()
        {
            this.isStopping_ = true;
            this.signal_.Set();
            // Bounded, because a callback on the worker may be waiting for the UI thread that disposes.
            this.worker_?.Join(2000);
            this.worker_ = null;
            this.callback_ = null;
        }


        /// <summary>
        /// Cancel is allowed before sending, while at the printer, and to clear a failed job
        /// </summary>
        private static bool CanCancel(PrintJobStatus status)
        {
            return status == PrintJobStatus.Waiting || status == PrintJobStatus.Sending || status == PrintJobStatus.Suspended
                || status == PrintJobStatus.Completed || status == PrintJobStatus.Unknown;
        }

        /// <summary>
        /// Queue a printer command for a job that is in the given status
        /// </summary>
        private bool Request(string printerId, string jobId, PrintJobStatus from, PrintJobStatus to, string command)
        {
            lock (this.lock_)
            {
                var job = this.FindJob(printerId, jobId);
                if (job == null || job.Status != from)
                {
                    return false;
                }
                job.Status = to;
                this.commands_[jobId] = command;
                this.isChanged_ = true;
            }
            this.signal_.Set();
            return true;
        }

        /// <summary>
        /// Find a job by printer and job ID (lock held)
        /// </summary>
        private JobDataViewModelLink FindJob(string printerId, string jobId)
        {
            JobDataViewModelLink job;
            if (jobId == null || !this.jobs_.TryGetValue(jobId, out job) || job.PrinterId != printerId)
            {
                return null;
            }
            return job;
        }

        /// <summary>
        /// Set a job's last status and remove its files, so it is not sent again (lock held)
        /// </summary>
        private void Finish(string jobId, PrintJobStatus status)
        {
            this.jobs_[jobId].Status = status;
            this.isChanged_ = true;
            foreach (var file in this.jobFiles_[jobId].Where(f => f != null))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Worker: read new job files and send the waiting jobs one by one
        /// </summary>
        private void Run()
        {
            while (!this.isStopping_)
            {
                this.ScanFolder();
                string jobId;
                lock (this.lock_)
                {
                    jobId = this.jobIds_.FirstOrDefault(id => this.jobs_[id].Status == PrintJobStatus.Waiting);
                }
                this.NotifyIfChanged();
                if (jobId != null)
                {
                    this.SendJob(jobId);
                }
                else
                {
                    this.signal_.WaitOne(POLL_INTERVAL);
                }
            }
        }

        /// <summary>
        /// Read the job files not seen before; one that can't be read is listed as Unknown
        /// </summary>
        private void ScanFolder()
        {
            foreach (var file in Directory.GetFiles(this.folder_, JOB_FILE_PATTERN).OrderBy(f => f, StringComparer.Ordinal))
            {
                var jobId = Path.GetFileNameWithoutExtension(file);
                lock (this.lock_)
                {
                    if (this.jobs_.ContainsKey(jobId))
                    {
                        continue;
                    }
                }

                JobDataViewModelLink job;
                string dataFile = null;
                try
                {
                    job = this.ReadJobFile(file, out dataFile);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is KeyNotFoundException || e is ArgumentException || e is FormatException || e is OverflowException)
                {
                    job = new JobDataViewModelLink() { JobName = Path.GetFileName(file), Status = PrintJobStatus.Unknown };
                }

                lock (this.lock_)
                {
                    this.jobIds_.Add(jobId);
                    this.jobs_.Add(jobId, job);
                    this.jobFiles_.Add(jobId, new[] { file, dataFile });
                    this.isChanged_ = true;
                }
            }
        }

        /// <summary>
        /// Read a job file: "Key=Value" lines (see README)
        /// </summary>
        private JobDataViewModelLink ReadJobFile(string file, out string dataFile)
        {
            var values = File.ReadAllLines(file, Encoding.UTF8)
                .Where(line => line.IndexOf('=') > 0)
                .ToDictionary(line => line.Substring(0, line.IndexOf('=')).Trim(), line => line.Substring(line.IndexOf('=') + 1).Trim());

            dataFile = Path.Combine(this.folder_, values["DataFile"]);
            return new JobDataViewModelLink()
            {
                JobName = values["JobName"],
                Status = PrintJobStatus.Waiting,
                PrinterId = values["PrinterId"],
                PrinterName = values["PrinterName"],
                PortName = values["PortName"],
                DisplayPortName = values["DisplayPortName"],
                Timestamp = values["Timestamp"],
                Copies = ushort.Parse(values["Copies"], CultureInfo.InvariantCulture),
                Steps = ushort.Parse(values["Steps"], CultureInfo.InvariantCulture),
                IsUsb = bool.Parse(values["IsUsb"]),
                PageCount = ushort.Parse(values["PageCount"], CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// Send one job and follow it at the printer until it is taken, canceled or fails
        /// </summary>
        private void SendJob(string jobId)
        {
            JobDataViewModelLink job;
            string dataFile;
            lock (this.lock_)
            {
                job = this.jobs_[jobId];
                // Canceled since it was picked
                if (job.Status != PrintJobStatus.Waiting)
                {
                    return;
                }
                dataFile = this.jobFiles_[jobId][1];
                job.Status = PrintJobStatus.Sending;
                this.isChanged_ = true;
            }
            this.NotifyIfChanged();

            var status = PrintJobStatus.Completed;
            try
            {
                var data = File.ReadAllBytes(dataFile);
                using (var client = ConnectPrinter(job.PortName))
                using (var stream = client.GetStream())
                {
                    WriteLine(stream, string.Format(CultureInfo.InvariantCulture, "JOB {0} {1}", jobId, data.Length));
                    stream.Write(data, 0, data.Length);

                    while (!this.isStopping_)
                    {
                        string command;
                        lock (this.lock_)
                        {
                            if (this.commands_.TryGetValue(jobId, out command))
                            {
                                this.commands_.Remove(jobId);
                            }
                        }
                        if (command != null)
                        {
                            WriteLine(stream, command);
                        }

                        if (client.Client.Poll(REPLY_POLL_INTERVAL, SelectMode.SelectRead))
                        {
                            // A closed connection reads as null and ends the job as failed.
                            var reply = ReadLine(stream);
                            if (reply == "SUSPENDED" || reply == "RESUMED")
                            {
                                lock (this.lock_)
                                {
                                    job.Status = reply == "SUSPENDED" ? PrintJobStatus.Suspended : PrintJobStatus.Sending;
                                    this.isChanged_ = true;
                                }
                            }
                            else
                            {
                                status = reply == "DONE" ? PrintJobStatus.Sent : reply == "CANCELED" ? PrintJobStatus.Canceled : PrintJobStatus.Completed;
                                break;
                            }
                        }

                        // New job files still show while a job is at the printer.
                        this.ScanFolder();
                        this.NotifyIfChanged();
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is UnauthorizedAccessException)
            {
                status = PrintJobStatus.Completed;
            }

            lock (this.lock_)
            {
                this.commands_.Remove(jobId);
                if (status == PrintJobStatus.Completed)
                {
                    job.Status = status;
                    this.isChanged_ = true;
                }
                else
                {
                    this.Finish(jobId, status);
                }
            }
            this.NotifyIfChanged();
        }

        /// <summary>
        /// Connect to the printer: the address setting if present, else the job's port name
        /// ("host", "host:port", an IPv6 address, or "[IPv6 address]:port")
        /// </summary>
        private static TcpClient ConnectPrinter(string portName)
        {
            var address = Environment.GetEnvironmentVariable(PRINTER_ADDRESS_SETTING);
            if (string.IsNullOrEmpty(address))
            {
                address = portName;
            }
            var colon = address.LastIndexOf(':');
            var hasPort = colon > address.LastIndexOf(']') && (address.StartsWith("[", StringComparison.Ordinal) || address.IndexOf(':') == colon);
            var host = (hasPort ? address.Substring(0, colon) : address).Trim('[', ']');
            return new TcpClient(host, hasPort ? int.Parse(address.Substring(colon + 1), CultureInfo.InvariantCulture) : PRINTER_PORT);
        }

        /// <summary>
        /// Call back with the job list if it changed (worker thread, no lock held)
        /// </summary>
        private void NotifyIfChanged()
        {
            Dictionary<string, JobDataViewModelLink> jobList;
            lock (this.lock_)
            {
                if (!this.isChanged_)
                {
                    return;
                }
                this.isChanged_ = false;
                jobList = this.jobIds_.ToDictionary(id => id, id => this.jobs_[id]);
            }
            this.callback_?.Invoke(jobList);
        }

        /// <summary>
        /// Write one ASCII line
        /// </summary>
        private static void WriteLine(Stream stream, string line)
        {
            var bytes = Encoding.ASCII.GetBytes(line + "\n");
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Read one ASCII line; null when the connection is closed
        /// </summary>
        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    return null;
                }
                line.Append((char)b);
            }
            return line.ToString();
        }
    }
}
