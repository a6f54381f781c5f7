namespace pjm
{
    /// <summary>
    /// Class: one job of the job list, as read from its job file
    /// </summary>
    public class JobDataViewModelLink
    {
        /// <summary>Gets/sets job name</summary>
        public string JobName { get; set; }

        /// <summary>Gets/sets print job status</summary>
        public PrintJobStatus Status { get; set; }

        /// <summary>Gets/sets printer ID</summary>
        public string PrinterId { get; set; }

        /// <summary>Gets/sets printer name</summary>
        public string PrinterName { get; set; }

        /// <summary>Gets/sets port name (the printer's network address)</summary>
        public string PortName { get; set; }

        /// <summary>Gets/sets display port name</summary>
        public string DisplayPortName { get; set; }

        /// <summary>Gets/sets timestamp (yyyyMMddHHmmss)</summary>
        public string Timestamp { get; set; }

        /// <summary>Gets/sets the number of copies</summary>
        public ushort Copies { get; set; }

        /// <summary>Gets/sets the number of steps</summary>
        public ushort Steps { get; set; }

        /// <summary>Gets/sets USB flag</summary>
        public bool IsUsb { get; set; }

        /// <summary>Gets/sets the number of pages</summary>
        public ushort PageCount { get; set; }
    }
}
