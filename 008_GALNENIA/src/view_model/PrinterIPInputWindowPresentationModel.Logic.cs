/*
 * Holds an address typed by hand and decides whether it may be registered. Each setter stores its
 * value through Set with its own callback slot, and when Set reports a change it recomputes
 * IsSuitableIP. The IPv4 and IPv6 flags exclude each other: switching one on switches the other
 * off through its property. RegisterIP builds the host from the four parts or the trimmed IPv6
 * text, adds the hand-entered port, and queries the printer on the calling thread. A printer that
 * answers becomes a PrinterInfoPresentationModel in the main window; a silent one produces a
 * warning.
 */
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace galnenia.view_model
{
    /// <summary>
    /// An address entered by hand, IPv4 in four parts or IPv6 as text; the printer there is asked
    /// at the port that the preference <see cref="PrinterConnection.PortKey"/> names (9100 while
    /// not set) and registered when it answers.
    /// </summary>
    public partial class PrinterIPInputWindowPresentationModel
    {
        private int ipV4AddressFirst_;
        private int ipV4AddressFourth_;
        private int ipV4AddressSecond_;
        private int ipV4AddressThird_;
        private string ipV6Address_;
        /// <summary>
        /// The window opens in IPv4 mode.
        /// </summary>
        private bool isIpV4Address_ = true;
        private bool isIpV6Address_;
        /// <summary>
        /// Starts false, so RegisterIP does nothing until some setter has run UpdateSuitableIP.
        /// </summary>
        private bool isSuitableIP_;

        public int IpV4AddressFirst
        {
            get { return ipV4AddressFirst_; }
            set
            {
                if (Set(ref ipV4AddressFirst_, value, ipV4AddressFirstChangedCallback_))
                {
                    UpdateSuitableIP();
                }
            }
        }

        public int IpV4AddressFourth
        {
            get { return ipV4AddressFourth_; }
            set
            {
                if (Set(ref ipV4AddressFourth_, value, ipV4AddressFourthChangedCallback_))
                {
                    UpdateSuitableIP();
                }
            }
        }

        public int IpV4AddressSecond
        {
            get { return ipV4AddressSecond_; }
            set
            {
                if (Set(ref ipV4AddressSecond_, value, ipV4AddressSecondChangedCallback_))
                {
                    UpdateSuitableIP();
                }
            }
        }

        public int IpV4AddressThird
        {
            get { return ipV4AddressThird_; }
            set
            {
                if (Set(ref ipV4AddressThird_, value, ipV4AddressThirdChangedCallback_))
                {
                    UpdateSuitableIP();
                }
            }
        }

        public string IpV6Address
        {
            get { return ipV6Address_; }
            set
            {
                if (Set(ref ipV6Address_, value, ipV6AddressChangedCallback_))
                {
                    UpdateSuitableIP();
                }
            }
        }

        public bool IsIpV4Address
        {
            get { return isIpV4Address_; }
            set
            {
                if (Set(ref isIpV4Address_, value, isIpV4AddressChangedCallback_))
                {
                    // Turning IPv4 off leaves IPv6 as it is, so both flags can be false.
                    // UpdateSuitableIP then reports unsuitable, because its IPv6 branch also
                    // requires isIpV6Address_.
                    if (value)
                    {
                        IsIpV6Address = false;
                    }
                    UpdateSuitableIP();
                }
            }
        }

        public bool IsIpV6Address
        {
            get { return isIpV6Address_; }
            set
            {
                if (Set(ref isIpV6Address_, value, isIpV6AddressChangedCallback_))
                {
                    // Setting IPv6 on sets IPv4 to false, whose setter takes no further branch.
                    // UpdateSuitableIP therefore runs once in each setter and both change
                    // callbacks can fire for one click.
                    if (value)
                    {
                        IsIpV4Address = false;
                    }
                    UpdateSuitableIP();
                }
            }
        }

        public bool IsSuitableIP
        {
            get { return isSuitableIP_; }
            // Written only by UpdateSuitableIP here; the setter does not validate anything itself.
            set { Set(ref isSuitableIP_, value, isSuitableIPChangedCallback_); }
        }

        /// <summary>Closes the window through the printer search window that opened it.</summary>
        public void CancelIP()
        {
            var parent = Parent as PrinterSearchWindowPresentationModel;
            if (parent != null)
            {
                parent.ClosePrinterIPInputWindow();
            }
        }

        /// <summary>
        /// Asks the printer at the entered address; one that answers is registered with the main
        /// window and the search window closes; one that doesn't gets a message and the window
        /// stays open.
        /// </summary>
        public void RegisterIP()
        {
            // This guard repeats the check that enables the button, in case RegisterIP is called
            // while the address is unsuitable.
            if (!isSuitableIP_)
            {
                return;
            }
            var host = isIpV4Address_
                ? string.Join(".", new[] { ipV4AddressFirst_, ipV4AddressSecond_, ipV4AddressThird_, ipV4AddressFourth_ }.Select(p => p.ToString(CultureInfo.InvariantCulture)))
                : ipV6Address_.Trim();
            var address = PrinterConnection.Join(host, PrinterConnection.HandEnteredPort);
            // This blocks the caller for up to 3000 ms on connecting, and again on each answer. No
            // progress or stop callback is given.
            var capabilities = PrinterConnection.Query(address);
            if (capabilities == null)
            {
                Services.ShowMessageBox(this, Services.GetString("IDS_MAIN_APPNAME"), Services.GetString("IDS_MESSAGE_WARNING_PRINTER_COMN"),
                    MessageBox.Button.OK, MessageBox.Image.Warning, MessageBox.Result.OK);
                return;
            }
            // The joined address becomes the new entry's PortName and ConnectionName.
            MainWindowPresentationModel.Of(this).AddPrinters(new[] { PrinterInfoPresentationModel.From(capabilities, address) });
            ((PrinterSearchWindowPresentationModel)Parent).CancelRegister();
        }

        /// <summary>
        /// IsSuitableIP: an IPv4 address of four parts 0-255, not all 0, or a valid IPv6 address.
        /// </summary>
        private void UpdateSuitableIP()
        {
            var parts = new[] { ipV4AddressFirst_, ipV4AddressSecond_, ipV4AddressThird_, ipV4AddressFourth_ };
            IPAddress address;
            IsSuitableIP = isIpV4Address_
                ? parts.All(p => p >= 0 && p <= 255) && parts.Any(p => p != 0)
                : isIpV6Address_ && IPAddress.TryParse((ipV6Address_ ?? string.Empty).Trim(), out address) && address.AddressFamily == AddressFamily.InterNetworkV6;
        }
    }
}
