using System;

namespace galnenia.view_model
{
    public partial class PrinterStatusWindowPresentationModel
    {
        private byte currentProgressValue_;
        private bool isGettingDetails_;
        private byte maxProgressValue_;
        private PrinterInfoPresentationModel targetPrinterInfo_;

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

        /// <summary>Gets the details of the target printer (printers: a later issue).</summary>
        public void GetPrinterDetails()
        {
            throw new NotImplementedException();
        }

        /// <summary>Stops getting the details of the target printer (printers: a later issue).</summary>
        public void StopGetPrinterDetails()
        {
            throw new NotImplementedException();
        }
    }
}
