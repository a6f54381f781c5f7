/*
 * Exposes a printer address entry window's model to the view: four separate octet fields for an
 * IPv4 address, one string for an IPv6 address, flags for which form is chosen and whether the
 * entry fits, and commands to register or cancel. Every member forwards to the model from ModelAs
 * with no logic of its own.
 */
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrinterIPInputWindowPresentationModel"/>).</summary>
    public partial class PrinterIPInputWindowPresentationModelLink
    {
        private PrinterIPInputWindowPresentationModel PrinterIPInputWindowModel
        {
            get { return ModelAs<PrinterIPInputWindowPresentationModel>(); }
        }

        public int IpV4AddressFirst
        {
            get { return PrinterIPInputWindowModel.IpV4AddressFirst; }
            // Any int the view sets goes to the model as is, even one outside 0 to 255, because
            // the link does no range check; the other three octets behave the same way.
            set { PrinterIPInputWindowModel.IpV4AddressFirst = value; }
        }

        public int IpV4AddressFourth
        {
            get { return PrinterIPInputWindowModel.IpV4AddressFourth; }
            set { PrinterIPInputWindowModel.IpV4AddressFourth = value; }
        }

        public int IpV4AddressSecond
        {
            get { return PrinterIPInputWindowModel.IpV4AddressSecond; }
            set { PrinterIPInputWindowModel.IpV4AddressSecond = value; }
        }

        public int IpV4AddressThird
        {
            get { return PrinterIPInputWindowModel.IpV4AddressThird; }
            set { PrinterIPInputWindowModel.IpV4AddressThird = value; }
        }

        public string IpV6Address
        {
            get { return PrinterIPInputWindowModel.IpV6Address; }
            set { PrinterIPInputWindowModel.IpV6Address = value; }
        }

        /// <summary>
        /// The two form flags are separate properties with separate setters, and the link itself
        /// does nothing to keep them exclusive.
        /// </summary>
        public bool IsIpV4Address
        {
            get { return PrinterIPInputWindowModel.IsIpV4Address; }
            set { PrinterIPInputWindowModel.IsIpV4Address = value; }
        }

        public bool IsIpV6Address
        {
            get { return PrinterIPInputWindowModel.IsIpV6Address; }
            set { PrinterIPInputWindowModel.IsIpV6Address = value; }
        }

        public bool IsSuitableIP
        {
            get { return PrinterIPInputWindowModel.IsSuitableIP; }
            set { PrinterIPInputWindowModel.IsSuitableIP = value; }
        }

        public void CancelIP()
        {
            PrinterIPInputWindowModel.CancelIP();
        }

        public void RegisterIP()
        {
            PrinterIPInputWindowModel.RegisterIP();
        }
    }
}
