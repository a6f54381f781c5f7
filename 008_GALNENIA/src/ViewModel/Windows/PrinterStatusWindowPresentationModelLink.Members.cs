/*
 * Exposes a printer status window's model to the view: the target printer, a progress value and
 * its maximum, a flag for fetching details, and commands to start or stop that fetch, each
 * forwarding to the model.
 */
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrinterStatusWindowPresentationModel"/>).</summary>
    public partial class PrinterStatusWindowPresentationModelLink
    {
        private PrinterStatusWindowPresentationModel PrinterStatusWindowModel
        {
            get { return ModelAs<PrinterStatusWindowPresentationModel>(); }
        }

        public byte CurrentProgressValue
        {
            // The current and maximum progress are bytes, so both stay within 0 to 255.
            get { return PrinterStatusWindowModel.CurrentProgressValue; }
        }

        public bool IsGettingDetails
        {
            get { return PrinterStatusWindowModel.IsGettingDetails; }
            set { PrinterStatusWindowModel.IsGettingDetails = value; }
        }

        public byte MaxProgressValue
        {
            get { return PrinterStatusWindowModel.MaxProgressValue; }
        }

        public PrinterInfoPresentationModelLink TargetPrinterInfo
        {
            // This property is read-only: the model's printer is wrapped in its link on each read,
            // and the view cannot replace it.
            get { return LinkOf<PrinterInfoPresentationModelLink>(PrinterStatusWindowModel.TargetPrinterInfo); }
        }

        public void GetPrinterDetails()
        {
            PrinterStatusWindowModel.GetPrinterDetails();
        }

        public void StopGetPrinterDetails()
        {
            PrinterStatusWindowModel.StopGetPrinterDetails();
        }
    }
}
