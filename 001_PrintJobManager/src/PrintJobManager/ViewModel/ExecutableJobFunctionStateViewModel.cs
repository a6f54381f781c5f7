namespace PrintJobManager.ViewModel
{
    /// <summary>
    /// Class: ExecutableJobFunctionStateViewModel
    /// </summary>
    internal class ExecutableJobFunctionStateViewModel : PJMViewModelBase
    {
        /// <summary>Class: can suspend</summary>
        private bool canSuspend_;
        /// <summary>Class: can resume</summary>
        private bool canResume_;
        /// <summary>Class: can cancel</summary>
        private bool canCancel_;
        /// <summary>Refreshing process flag</summary>
        private bool isDisposed_;


        /// <summary>
        /// Initializer
        /// </summary>
        /// <param name="state">State</param>
        public ExecutableJobFunctionStateViewModel(pjm.ExecutableJobFunctionStateModelLink state)
        {
            // The three flags are copied once here; this object never tracks later changes to the
            // state it was built from.
            this.CanSuspend = state.CanSuspend;
            this.CanResume = state.CanResume;
            this.CanCancel = state.CanCancel;
        }


        /// <summary>Gets/sets can suspend</summary>
        public bool CanSuspend
        {
            get { return canSuspend_; }
            private set { this.SetProperty(ref this.canSuspend_, value); }
        }

        /// <summary>Gets/sets can resume</summary>
        public bool CanResume
        {
            get { return canResume_; }
            private set { this.SetProperty(ref this.canResume_, value); }
        }

        /// <summary>Gets set can cancel</summary>
        public bool CanCancel
        {
            get { return canCancel_; }
            private set { this.SetProperty(ref this.canCancel_, value); }
        }


        /// <summary>
        /// Free resource
        /// </summary>
        /// <param name="disposing">Discarding flag</param>
        protected override void Dispose(bool disposing)
        {
            // Only marks this instance as disposed; it holds nothing of its own to release, so a
            // repeated call just reaches the base again.
            if (this.isDisposed_ == false)
            {
                this.isDisposed_ = true;
            }
            // Discarding base class
            base.Dispose(disposing);
        }
    }
}
