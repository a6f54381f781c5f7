/*
 * Exposes one printer entry as read-write values, with each getter and setter going straight to
 * the model and no checking or conversion in between. Whatever the model accepts or rejects on
 * write is therefore what a binding gets. The name, port and serial values are strings, the two
 * kind codes are integers, and the rest are three boolean flags.
 */
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrinterInfoPresentationModel"/>).</summary>
    public partial class PrinterInfoPresentationModelLink
    {
        private PrinterInfoPresentationModel PrinterInfoModel
        {
            get { return ModelAs<PrinterInfoPresentationModel>(); }
        }

        public string ConnectionName
        {
            get { return PrinterInfoModel.ConnectionName; }
            set { PrinterInfoModel.ConnectionName = value; }
        }

        public string DisplayName
        {
            get { return PrinterInfoModel.DisplayName; }
            set { PrinterInfoModel.DisplayName = value; }
        }

        /// <summary>
        /// The flags are independent booleans; setting one changes no other property in this code.
        /// </summary>
        public bool IsSeparator
        {
            get { return PrinterInfoModel.IsSeparator; }
            set { PrinterInfoModel.IsSeparator = value; }
        }

        public bool IsTarget
        {
            get { return PrinterInfoModel.IsTarget; }
            set { PrinterInfoModel.IsTarget = value; }
        }

        public string Name
        {
            get { return PrinterInfoModel.Name; }
            set { PrinterInfoModel.Name = value; }
        }

        public bool NotRegistered
        {
            get { return PrinterInfoModel.NotRegistered; }
            set { PrinterInfoModel.NotRegistered = value; }
        }

        public string PortName
        {
            get { return PrinterInfoModel.PortName; }
            set { PrinterInfoModel.PortName = value; }
        }

        /// <summary>
        /// PortType and PrinterInfoType are plain integers with no enumeration cast, so the model's
        /// numeric codes reach bindings and come back from them unchanged.
        /// </summary>
        public int PortType
        {
            get { return PrinterInfoModel.PortType; }
            set { PrinterInfoModel.PortType = value; }
        }

        public int PrinterInfoType
        {
            get { return PrinterInfoModel.PrinterInfoType; }
            set { PrinterInfoModel.PrinterInfoType = value; }
        }

        public string SerialNo
        {
            get { return PrinterInfoModel.SerialNo; }
            set { PrinterInfoModel.SerialNo = value; }
        }
    }
}
