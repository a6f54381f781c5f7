using System;
using System.Collections.Generic;

namespace PrintJobManager.ViewModel
{
    /// <summary>
    /// Class: JobDataViewModel
    /// </summary>
    internal class JobDataViewModel : PJMViewModelBase
    {
        /// <summary>Timestamp conversion format</summary>
        private static readonly string TIMESTAMP_FORMAT = "yyyyMMddHHmmss";

        /// <summary>Print job status name hash for display for user</summary>
        private static IReadOnlyDictionary<pjm.PrintJobStatus, string> PRINT_JOB_STATUS_NAME_DIC;


        /// <summary>Class: job name</summary>
        private string jobName_;
        /// <summary>Class: status</summary>
        private pjm.PrintJobStatus status_;
        /// <summary>Class: printer ID</summary>
        private string printerId_;
        /// <summary>Class: the number of copies</summary>
        private ushort copies_;
        /// <summary>Class: the number of steps</summary>
        private ushort steps_;
        /// <summary>Class: printer name</summary>
        private string printerName_;
        /// <summary>Class: port name</summary>
        private string portName_;
        /// <summary>Class: display port name</summary>
        private string displayPortName_;
        /// <summary>Class: timestamp</summary>
        private DateTime? timestamp_;
        /// <summary>Class: USB flag</summary>
        private bool isUsb_;
        /// <summary>Class: the number of pages</summary>
        private ushort pageCount_;

        /// <summary>Refreshing process flag</summary>
        private bool isDisposed_;


        /// <summary>
        /// Initializer
        /// </summary>
        /// <param name="jobData">JobData</param>
        public JobDataViewModel(pjm.JobDataViewModelLink jobData)
        {
            // Every value is taken from the link at construction; a changed job is shown by
            // building a new instance, not by updating this one.
            this.JobName = jobData.JobName;
            this.Status = jobData.Status;
            this.PrinterId = jobData.PrinterId;
            this.Copies = jobData.Copies;
            this.Steps = jobData.Steps;
            this.PrinterName = jobData.PrinterName;
            this.PortName = jobData.PortName;
            this.DisplayPortName = jobData.DisplayPortName;
            // A timestamp that does not match the fourteen-digit format, for example "20240131"
            // with no time part, gives null instead of an exception.
            this.Timestamp = Utility.DateTimeConverter.ToDateTime(jobData.Timestamp, JobDataViewModel.TIMESTAMP_FORMAT);
            this.IsUsb = jobData.IsUsb;
            this.PageCount = jobData.PageCount;
        }


        /// <summary>
        /// Initialize the character string
        /// </summary>
        public static void InitializeStrings()
        {
            // Must run before any StatusName is read, because StatusName reads this dictionary
            // without a null check. Several statuses share one display string.
            JobDataViewModel.PRINT_JOB_STATUS_NAME_DIC = new Dictionary<pjm.PrintJobStatus, string>
            {
                {pjm.PrintJobStatus.Waiting,   ALTETRORES.Properties.Resources.IDS_PJM_STATUS_WAITING},
                {pjm.PrintJobStatus.Sending,   ALTETRORES.Properties.Resources.IDS_PJM_STATUS_SENDING},
                {pjm.PrintJobStatus.Completed, ALTETRORES.Properties.Resources.IDS_PJM_MAIN_STATUS_ERROR},
                {pjm.PrintJobStatus.Stopping,  ALTETRORES.Properties.Resources.IDS_PJM_MAIN_STATUS_ERROR},
                {pjm.PrintJobStatus.Resuming,  ALTETRORES.Properties.Resources.IDS_PJM_MAIN_STOP_PRINTING},
                {pjm.PrintJobStatus.Suspended, ALTETRORES.Properties.Resources.IDS_PJM_MAIN_STOP_PRINTING},
                {pjm.PrintJobStatus.Unknown,   ALTETRORES.Properties.Resources.IDS_PJM_MAIN_STATUS_ERROR },
            };
        }


        /// <summary>Gets/sets job name</summary>
        public string JobName
        {
            get { return jobName_; }
            private set { this.SetProperty(ref this.jobName_, value); }
        }

        /// <summary>Gets/sets print job status</summary>
        public pjm.PrintJobStatus Status
        {
            get { return status_; }
            private set
            {
                // StatusName has no field of its own, so its change is raised by hand after every
                // Status set.
                this.SetProperty(ref this.status_, value);
                // Update the data bound with the status display name
                this.RaisePropertyChanged("StatusName");
            }
        }

        /// <summary>Gets print job status display name</summary>
        public string StatusName
        {
            get
            {
                string name;
                // A status missing from the dictionary, such as one excluded from the list, leaves
                // name null and shows as an empty cell rather than throwing.
                JobDataViewModel.PRINT_JOB_STATUS_NAME_DIC.TryGetValue(this.Status, out name);
                return name;
            }
        }

        /// <summary>Gets/sets printer ID</summary>
        public string PrinterId
        {
            get { return printerId_; }
            private set { this.SetProperty(ref this.printerId_, value); }
        }

        /// <summary>Gets/sets the number of copies</summary>
        public ushort Copies
        {
            get { return copies_; }
            private set { this.SetProperty(ref this.copies_, value); }
        }

        /// <summary>Gets/sets the number of steps</summary>
        public ushort Steps
        {
            get { return steps_; }
            private set { this.SetProperty(ref this.steps_, value); }
        }

        /// <summary>Gets/sets printer name</summary>
        public string PrinterName
        {
            get { return printerName_; }
            private set { this.SetProperty(ref this.printerName_, value); }
        }

        /// <summary>Gets/sets port name</summary>
        public string PortName
        {
            get { return portName_; }
            private set { this.SetProperty(ref this.portName_, value); }
        }

        /// <summary>Gets/sets display port name</summary>
        public string DisplayPortName
        {
            get { return displayPortName_; }
            private set { this.SetProperty(ref this.displayPortName_, value); }
        }

        /// <summary>Gets/sets timestamp</summary>
        public DateTime? Timestamp
        {
            get { return timestamp_; }
            private set { this.SetProperty(ref this.timestamp_, value); }
        }

        /// <summary>Gets/sets USB flag</summary>
        public bool IsUsb
        {
            get { return isUsb_; }
            private set { this.SetProperty(ref this.isUsb_, value); }
        }

        /// <summary>Gets/sets the number of pages</summary>
        public ushort PageCount
        {
            get { return pageCount_; }
            private set { this.SetProperty(ref this.pageCount_, value); }
        }


        /// <summary>
        /// Free resource
        /// </summary>
        /// <param name="disposing">Discarding flag</param>
        protected override void Dispose(bool disposing)
        {
            if (this.isDisposed_ == false)
            {
                this.isDisposed_ = true;
            }
            // Discarding base class
            base.Dispose(disposing);
        }
    }
}
