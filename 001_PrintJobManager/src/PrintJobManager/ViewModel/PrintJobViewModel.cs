namespace PrintJobManager.ViewModel
{
    /// <summary>
    /// Class: PrintJobViewModel
    /// </summary>
    internal class PrintJobViewModel : PJMViewModelBase
    {
        /// <summary>Class: job ID</summary>
        private string jobId_;
        /// <summary>Class: job data</summary>
        private JobDataViewModel jobData_;

        /// <summary>Indicates that the discarding process is in progress.</summary>
        private bool isDisposed_;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="jobId">Job ID</param>
        /// <param name="jobData">Job data</param>
        public PrintJobViewModel(string jobId, JobDataViewModel jobData)
        {
            // JobId is fixed after construction and acts as the key that matches entries against
            // the observer's dictionary.
            this.JobId = jobId;
            this.JobData = jobData;
        }


        /// <summary>Gets/sets job ID</summary>
        public string JobId
        {
            get { return jobId_; }
            private set { this.SetProperty(ref this.jobId_, value); }
        }

        /// <summary>Gets/sets job data</summary>
        public JobDataViewModel JobData
        {
            get { return jobData_; }
            set { this.SetProperty(ref this.jobData_, value); }
        }


        /// <summary>
        /// Free resource
        /// </summary>
        /// <param name="disposing">Discarding flag</param>
        protected override void Dispose(bool disposing)
        {
            // The job data belongs to this object and is disposed with it.
            if (this.isDisposed_ == false) {
                if (disposing)
                {
                    // The managed resource is cleared
                    this.JobData?.Dispose();
                    this.JobData = null;
                }
                this.isDisposed_ = true;
            }

            // Discarding base class
            base.Dispose(disposing);
        }
    }
}
