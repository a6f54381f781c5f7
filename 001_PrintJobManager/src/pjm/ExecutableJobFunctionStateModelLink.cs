namespace pjm
{
    /// <summary>
    /// Class: the operations allowed on a job in its present status
    /// </summary>
    public class ExecutableJobFunctionStateModelLink
    {
        /// <summary>Gets/sets can suspend</summary>
        public bool CanSuspend { get; set; }

        /// <summary>Gets/sets can resume</summary>
        public bool CanResume { get; set; }

        /// <summary>Gets/sets can cancel</summary>
        public bool CanCancel { get; set; }
    }
}
