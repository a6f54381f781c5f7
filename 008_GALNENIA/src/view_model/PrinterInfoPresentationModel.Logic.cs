/*
 * Stores the entry properties of one printer. Each setter writes through Set with its own static
 * callback slot, and no setter touches another property. From in the Printers part writes the
 * backing fields directly, so a model built there raises none of these callbacks for its initial
 * values.
 */
namespace galnenia.view_model
{
    public partial class PrinterInfoPresentationModel
    {
        private string connectionName_;
        private string displayName_;
        private bool isSeparator_;
        private bool isTarget_;
        private string name_;
        private bool notRegistered_;
        /// <summary>
        /// Holds the address, as "host" or "host:port". The remove window identifies printers by it
        /// when it tells the main window which ones to keep.
        /// </summary>
        private string portName_;
        private int portType_;
        private int printerInfoType_;
        private string serialNo_;

        public string ConnectionName
        {
            get { return connectionName_; }
            set { Set(ref connectionName_, value, connectionNameChangedCallback_); }
        }

        public string DisplayName
        {
            get { return displayName_; }
            set { Set(ref displayName_, value, displayNameChangedCallback_); }
        }

        public bool IsSeparator
        {
            get { return isSeparator_; }
            set { Set(ref isSeparator_, value, isSeparatorChangedCallback_); }
        }

        /// <summary>
        /// Marks an entry chosen for removal; RemoveItems and UpdateCanDelete read it.
        /// </summary>
        public bool IsTarget
        {
            get { return isTarget_; }
            set { Set(ref isTarget_, value, isTargetChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public bool NotRegistered
        {
            get { return notRegistered_; }
            set { Set(ref notRegistered_, value, notRegisteredChangedCallback_); }
        }

        public string PortName
        {
            get { return portName_; }
            set { Set(ref portName_, value, portNameChangedCallback_); }
        }

        public int PortType
        {
            get { return portType_; }
            set { Set(ref portType_, value, portTypeChangedCallback_); }
        }

        public int PrinterInfoType
        {
            get { return printerInfoType_; }
            set { Set(ref printerInfoType_, value, printerInfoTypeChangedCallback_); }
        }

        public string SerialNo
        {
            get { return serialNo_; }
            set { Set(ref serialNo_, value, serialNoChangedCallback_); }
        }
    }
}
