using System;

namespace galnenia.view_model
{
    public partial class PrinterIPInputWindowPresentationModel
    {
        private int ipV4AddressFirst_;
        private int ipV4AddressFourth_;
        private int ipV4AddressSecond_;
        private int ipV4AddressThird_;
        private string ipV6Address_;
        private bool isIpV4Address_;
        private bool isIpV6Address_;
        private bool isSuitableIP_;

        public int IpV4AddressFirst
        {
            get { return ipV4AddressFirst_; }
            set { Set(ref ipV4AddressFirst_, value, ipV4AddressFirstChangedCallback_); }
        }

        public int IpV4AddressFourth
        {
            get { return ipV4AddressFourth_; }
            set { Set(ref ipV4AddressFourth_, value, ipV4AddressFourthChangedCallback_); }
        }

        public int IpV4AddressSecond
        {
            get { return ipV4AddressSecond_; }
            set { Set(ref ipV4AddressSecond_, value, ipV4AddressSecondChangedCallback_); }
        }

        public int IpV4AddressThird
        {
            get { return ipV4AddressThird_; }
            set { Set(ref ipV4AddressThird_, value, ipV4AddressThirdChangedCallback_); }
        }

        public string IpV6Address
        {
            get { return ipV6Address_; }
            set { Set(ref ipV6Address_, value, ipV6AddressChangedCallback_); }
        }

        public bool IsIpV4Address
        {
            get { return isIpV4Address_; }
            set { Set(ref isIpV4Address_, value, isIpV4AddressChangedCallback_); }
        }

        public bool IsIpV6Address
        {
            get { return isIpV6Address_; }
            set { Set(ref isIpV6Address_, value, isIpV6AddressChangedCallback_); }
        }

        public bool IsSuitableIP
        {
            get { return isSuitableIP_; }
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

        /// <summary>Registers the printer at the entered address (printers: a later issue).</summary>
        public void RegisterIP()
        {
            throw new NotImplementedException();
        }
    }
}
