using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using TORVOVIK.View.Interactions.Commands;

namespace PrintJobManager.ViewModel
{
    /// <summary>
    /// Class: print management area ViewModel
    /// </summary>
    internal class PrintJobManagementAreaViewModel : PJMViewModelBase
    {
        /// <summary>Exclusion job status</summary>
        private static readonly IReadOnlyCollection<pjm.PrintJobStatus> EXCLUSION_JOB_STATUS = new List<pjm.PrintJobStatus>(){
            pjm.PrintJobStatus.Sent,
            pjm.PrintJobStatus.Canceled,
        };


        /// <summary>Class: job observer</summary>
        private pjm.SendJobThreadManagerLink jobObserver_;
        /// <summary>Class: job list</summary>
        private PJMObservableCollection<PrintJobViewModel> jobList_;
        /// <summary>Class: can suspend</summary>
        private bool canSuspend_;
        /// <summary>Class: can resume</summary>
        private bool canResume_;
        /// <summary>Class: can cancel</summary>
        private bool canCancel_;
        /// <summary>Class: can show remote UI</summary>
        private bool canShowRemoteUI_;

        /// <summary>Suspend command</summary>
        private ICommand suspendCommand_;
        /// <summary>Resume command</summary>
        private ICommand resumeCommand_;
        /// <summary>Cancel command</summary>
        private ICommand cancelCommand_;
        /// <summary>Show remote UI command</summary>
        private ICommand showRemoteUICommand_;

        /// <summary>Selected job</summary>
        private PrintJobViewModel selectedJob_;
        /// <summary>Class: during operation job count</summary>
        private int duringoperationJobCount_;
        /// <summary>Flag in discarding processing</summary>
        private bool isDisposed_;


        /// <summary>Gets/sets job list</summary>
        public PJMObservableCollection<PrintJobViewModel> JobList
        {
            get { return jobList_; }
            // WPF's binding synchronisation for the observer's thread is enabled by App, so this
            // view model stays clear of WPF types.
            private set { this.SetProperty(ref this.jobList_, value); }
        }

        /// <summary>Gets/sets can suspend</summary>
        public bool CanSuspend
        {
            get { return canSuspend_; }
            set { this.SetProperty(ref this.canSuspend_, value); }
        }

        /// <summary>Gets/sets can resume</summary>
        public bool CanResume
        {
            get { return canResume_; }
            set { this.SetProperty(ref this.canResume_, value); }
        }

        /// <summary>Gets/sets can cancel</summary>
        public bool CanCancel
        {
            get { return canCancel_; }
            set { this.SetProperty(ref this.canCancel_, value); }
        }

        /// <summary>Gets/sets can show remote UI</summary>
        public bool CanShowRemoteUI
        {
            get { return canShowRemoteUI_; }
            set { this.SetProperty(ref this.canShowRemoteUI_, value); }
        }

        /// <summary>Gets suspend command</summary>
        public ICommand SuspendCommand
        {
            get
            {
                // Each command is created on first read and then cached, so every binding shares
                // one instance.
                this.suspendCommand_ =
                    this.suspendCommand_ ??
                    new RelayCommand((args) =>
                        {
                            // SelectedJob is read when the command runs, not when it was created;
                            // a null selection throws inside TrySuspendJob.
                            this.TrySuspendJob(SelectedJob);
                        });
                return this.suspendCommand_;
            }
        }

        /// <summary>Gets resume command</summary>
        public ICommand ResumeCommand
        {
            get
            {
                this.resumeCommand_ =
                    this.resumeCommand_ ??
                    new RelayCommand((args) =>
                        {
                            this.TryResumeJob(SelectedJob);
                        });
                return this.resumeCommand_;
            }
        }

        /// <summary>Gets cancel command</summary>
        public ICommand CancelCommand
        {
            get
            {
                this.cancelCommand_ =
                    this.cancelCommand_ ??
                    new RelayCommand((args) =>
                        {
                            this.TryCancelJob(SelectedJob);
                        });
                return this.cancelCommand_;
            }
        }

        /// <summary>Gets show remote UI command</summary>
        public ICommand ShowRemoteUICommand
        {
            get
            {
                this.showRemoteUICommand_ =
                    this.showRemoteUICommand_ ??
                    new RelayCommand((args) =>
                        {
                            this.ExecuteShowRemoteUI(SelectedJob);
                        });
                return this.showRemoteUICommand_;
            }
        }

        /// <summary>Gets/sets selected job</summary>
        public PrintJobViewModel SelectedJob
        {
            get { return selectedJob_; }
            set { this.SetProperty(ref this.selectedJob_, value); }
        }

        /// <summary>Gets/sets during maneuvering job</summary>
        public int DuringOperationJobCount
        {
            // Raises a change only when the count actually differs; MainWindowViewModel listens
            // for this property's name.
            get { return duringoperationJobCount_; }
            private set { this.SetProperty(ref this.duringoperationJobCount_, value); }
        }

        /// <summary>
        /// Job obsever
        /// </summary>
        private pjm.SendJobThreadManagerLink JobObserver
        {
            get { return jobObserver_; }
            set { jobObserver_ = value; }
        }


        /// <summary>
        /// Free resource
        /// </summary>
        /// <param name="disposing">Discarding flag</param>
        protected override void Dispose(bool disposing)
        {
            if (this.isDisposed_ == false)
            {
                if (disposing)
                {
                    // Unsubscribed first: clearing the list makes the view clear the selection,
                    // whose handler would reach the observer released below.
                    this.PropertyChanged -= this.MyPropertyChanged;

                    // The managed resource is cleared
                    this.JobObserver?.Dispose();
                    this.JobObserver = null;

                    this.JobList?.Dispose();
                    this.JobList = null;
                }
                this.isDisposed_ = true;
            }
            // Discarding base class
            base.Dispose(disposing);
        }


        /// <summary>
        /// Try to initialize
        /// </summary>
        /// <param name="path">Observe path</param>
        /// <returns>true: success / false: fail</returns>
        public bool TryInit(string path)
        {
            // UI thread must generate object: TryInit runs on it (App.OnStartup). The list is made
            // before setup, because the observer may call back as soon as it is set up.
            this.JobList = new PJMObservableCollection<PrintJobViewModel>();
            this.JobObserver = new pjm.SendJobThreadManagerLink();
            // On failure the handler is never attached; the caller should treat the object as
            // unusable.
            if (JobObserver.setup(path, JobListChanged) == false)
            {
                return false;
            }
            this.PropertyChanged += this.MyPropertyChanged;
            return true;
        }

        /// <summary>
        /// Method: Occurs when printJobManagementAreaViewModel is changed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        private void MyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var pjmar = sender as PrintJobManagementAreaViewModel;
            if (pjmar == null)
            {
                return;
            }

            // Any new selection re-reads the allowed operations so the buttons match the selected
            // job.
            if (e.PropertyName.Equals("SelectedJob"))
            {
                SelectedJobChanged(pjmar);
            }
        }

        /// <summary>
        /// Suspend job
        /// </summary>
        /// <param name="printJob">Print job</param>
        /// <returns>true: success / false: fail</returns>
        public bool TrySuspendJob(PrintJobViewModel printJob)
        {
            // Needs a non-null job with JobData set; the returned bool is dropped by the command.
            return JobObserver.suspendJob(printJob.JobData.PrinterId, printJob.JobId);
        }

        /// <summary>
        /// Resume job
        /// </summary>
        /// <param name="printJob">Print job</param>
        /// <returns>true: success / false: fail</returns>
        public bool TryResumeJob(PrintJobViewModel printJob)
        {
            return JobObserver.resumeJob(printJob.JobData.PrinterId, printJob.JobId);
        }

        /// <summary>
        /// Cancel job
        /// </summary>
        /// <param name="printJob">Print job</param>
        /// <returns>true: success / false: fail</returns>
        public bool TryCancelJob(PrintJobViewModel printJob)
        {
            return JobObserver.cancelJob(printJob.JobData.PrinterId, printJob.JobId);
        }

        /// <summary>
        /// Execute show remote UI
        /// </summary>
        /// <param name="printJob">Print job</param>
        public void ExecuteShowRemoteUI(PrintJobViewModel printJob)
        {
            try
            {
                var uri = new UriBuilder("http", printJob.JobData.PortName);
                // Only the returned handle is disposed; the started browser keeps running.
                System.Diagnostics.Process.Start(uri.ToString())?.Dispose();
            }
            // Processing is continued even in case of error
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Job list changed
        /// </summary>
        /// <param name="jobList">Job list</param>
        private void JobListChanged(IDictionary<string, pjm.JobDataViewModelLink> jobList)
        {
            // Runs on the observer's callback thread; the list changes rely on the synchronisation
            // that App enables for JobList.
            UpdateJobList(JobList, jobList);
            SelectedJobChanged(this);
            // Counts the displayed jobs after exclusion; an empty or missing list gives zero,
            // which lets the window close once hidden.
            this.DuringOperationJobCount = this.JobList?.Count() ?? 0;
        }

        /// <summary>
        /// Update job list
        /// </summary>
        /// <param name="target">Target job list</param>
        /// <param name="jobList">Job list to be updated</param>
        private static void UpdateJobList(IList<PrintJobViewModel> target, IDictionary<string, pjm.JobDataViewModelLink> jobList)
        {
            // Extract job list to be display
            var excludedJobList = jobList.Where(pair => !EXCLUSION_JOB_STATUS.Contains(pair.Value.Status)).ToList();
            // Job list keys to be display
            var excludedJobKeys = excludedJobList.Select(pair => pair.Key).ToList();
            // Job list to compare
            var targetJobKeys = target?.Select(i => i.JobId).ToList();

            // Extract the job list to be erased & To register the job list to be added
            var removeTargetJobKeys = targetJobKeys.Except(excludedJobKeys);
            var addTargetJobKeys = excludedJobKeys.Except(targetJobKeys).ToList();

            // Object erase
            foreach (var jobId in removeTargetJobKeys)
            {
                // Removal goes first so that the index-based inserts below line up with the source
                // order.
                target.Remove(target.First(job => job.JobId.Equals(jobId)));
            }
            // Object addition
            for (int i = 0; i < excludedJobList.Count; i++)
            {
                var jobData = new JobDataViewModel(excludedJobList[i].Value);
                if (addTargetJobKeys.Contains(excludedJobList[i].Key))
                {
                    target.Insert(i, new PrintJobViewModel(excludedJobList[i].Key, jobData));
                }
                else
                {
                    target.First(job => job.JobId.Equals(excludedJobList[i].Key)).JobData = jobData;
                }
            }
        }

        /// <summary>
        /// Occurs when selected job changed
        /// </summary>
        /// <param name="sender">PrintJobManagerAreaViewModel</param>
        private static void SelectedJobChanged(PrintJobManagementAreaViewModel sender)
        {
            // A null selection passes a null ID to the observer; the constructor reads the
            // returned state, so that must not be null.
            var funcState = new ExecutableJobFunctionStateViewModel(sender.JobObserver.getExecutableJobFunctionState(sender.SelectedJob?.JobId));
            sender.CanCancel = funcState?.CanCancel ?? false;
            sender.CanSuspend = funcState?.CanSuspend ?? false;
            sender.CanResume = funcState?.CanResume ?? false;

            // USB flag is checked here.
            sender.CanShowRemoteUI = (sender.SelectedJob?.JobData?.IsUsb == false);
        }
    }
}
