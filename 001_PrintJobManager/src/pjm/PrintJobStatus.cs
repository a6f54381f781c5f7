namespace pjm
{
    /// <summary>
    /// Status of a print job on its way to the printer
    /// </summary>
    public enum PrintJobStatus
    {
        /// <summary>Read from the job folder, not sent yet</summary>
        Waiting,
        /// <summary>Being sent to the printer</summary>
        Sending,
        /// <summary>The printer has taken the whole job</summary>
        Sent,
        /// <summary>Canceled; the printer dropped the job</summary>
        Canceled,
        /// <summary>Sending ended without the printer taking the job (error)</summary>
        Completed,
        /// <summary>Suspend asked of the printer, not yet confirmed</summary>
        Stopping,
        /// <summary>Resume asked of the printer, not yet confirmed</summary>
        Resuming,
        /// <summary>Suspended at the printer</summary>
        Suspended,
        /// <summary>The job file could not be read</summary>
        Unknown,
    }
}
