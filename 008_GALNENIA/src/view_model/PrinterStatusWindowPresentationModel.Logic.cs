namespace galnenia.view_model
{
    /// <summary>
    /// The current printer's status: its details are asked one query after another, and then
    /// shown in a copy of the printer (TargetPrinterInfo): its ConnectionName is the printer's
    /// status, or that it can't be reached.
    /// </summary>
    public partial class PrinterStatusWindowPresentationModel
    {
        private byte currentProgressValue_;
        private bool isGettingDetails_;
        private byte maxProgressValue_;
        private PrinterInfoPresentationModel targetPrinterInfo_;
        /// <summary>Marks the getting of details that runs; null when none does (or it was stopped).</summary>
        private volatile object run_;

        /// <summary>Shows a copy of the current printer (none: no printer).</summary>
        public PrinterStatusWindowPresentationModel(PrinterInfoPresentationModel current)
        {
            maxProgressValue_ = (byte)PrinterConnection.Queries.Length;
            if (current != null)
            {
                targetPrinterInfo_ = Construct(current.Copy());
            }
        }

        public byte CurrentProgressValue
        {
            get { return currentProgressValue_; }
            set { Set(ref currentProgressValue_, value, currentProgressValueChangedCallback_); }
        }

        public bool IsGettingDetails
        {
            get { return isGettingDetails_; }
            set { Set(ref isGettingDetails_, value, isGettingDetailsChangedCallback_); }
        }

        public byte MaxProgressValue
        {
            get { return maxProgressValue_; }
            set { Set(ref maxProgressValue_, value, maxProgressValueChangedCallback_); }
        }

        public PrinterInfoPresentationModel TargetPrinterInfo
        {
            get { return targetPrinterInfo_; }
            set { Set(ref targetPrinterInfo_, value, targetPrinterInfoChangedCallback_); }
        }

        /// <summary>
        /// Asks the printer, off the UI thread, each of its queries in turn; CurrentProgressValue
        /// counts the answers up to MaxProgressValue, and IsGettingDetails holds meanwhile.
        /// </summary>
        public void GetPrinterDetails()
        {
            var target = targetPrinterInfo_;
            if (target == null || run_ != null)
            {
                return;
            }
            var run = new object();
            run_ = run;
            CurrentProgressValue = 0;
            IsGettingDetails = true;
            PrinterConnection.InBackground(this, token =>
            {
                var details = PrinterConnection.Query(target.PortName,
                    step => PrinterConnection.OnUiThread(() =>
                    {
                        if (run_ == run)
                        {
                            CurrentProgressValue = (byte)step;
                        }
                    }),
                    () => token.IsCancellationRequested || run_ != run);
                PrinterConnection.OnUiThread(() =>
                {
                    if (run_ == run && !IsDestructed)
                    {
                        ShowDetails(target, details);
                    }
                });
            });
        }

        /// <summary>Stops getting the details; what the printer has answered so far is dropped.</summary>
        public void StopGetPrinterDetails()
        {
            run_ = null;
            IsGettingDetails = false;
        }

        /// <summary>Stops getting the details when the window closes.</summary>
        public override void WindowClosed()
        {
            StopGetPrinterDetails();
            base.WindowClosed();
        }

        /// <summary>Shows what the printer answered, or that it can't be reached (no details).</summary>
        private void ShowDetails(PrinterInfoPresentationModel target, PrinterCapabilities details)
        {
            if (details == null)
            {
                target.ConnectionName = Services.GetString("IDS_MESSAGE_WARNING_PRINTER_COMN");
            }
            else
            {
                target.Name = details.Name;
                target.SerialNo = details.SerialNumber;
                target.ConnectionName = string.IsNullOrEmpty(details.ErrorText) ? details.Status : details.Status + ": " + details.ErrorText;
                target.Capabilities = details;
            }
            run_ = null;
            IsGettingDetails = false;
        }
    }
}
