namespace galnenia.view_model
{
    public partial class PrinterInfoPresentationModel
    {
        /// <summary>
        /// A printer as it answered at an address: its name and serial number from its answer, the
        /// address as its port and connection. Announce it by constructing it in its owner.
        /// </summary>
        public static PrinterInfoPresentationModel From(PrinterCapabilities capabilities, string address)
        {
            var printer = new PrinterInfoPresentationModel();
            printer.name_ = capabilities.Name;
            printer.displayName_ = capabilities.Name;
            printer.serialNo_ = capabilities.SerialNumber;
            printer.portName_ = address;
            printer.connectionName_ = address;
            printer.Capabilities = capabilities;
            return printer;
        }

        /// <summary>A new model of the same printer, for another owner.</summary>
        public PrinterInfoPresentationModel Copy()
        {
            return From(Capabilities, PortName);
        }
    }
}
