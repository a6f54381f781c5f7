/*
 * Holds the native callback pointers of the IP input window model. Each Module1 installer stores
 * the pointer it receives in one static slot, and the setters in the Logic part pass the matching
 * slot to Set. The two overrides give the base class the constructed and destructing pointers.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrinterIPInputWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// The slots are static, so one installed pointer serves every instance; installing again
        /// replaces it. A slot holds IntPtr.Zero until its installer runs.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr ipV4AddressFirstChangedCallback_;
        internal static IntPtr ipV4AddressFourthChangedCallback_;
        internal static IntPtr ipV4AddressSecondChangedCallback_;
        internal static IntPtr ipV4AddressThirdChangedCallback_;
        internal static IntPtr ipV6AddressChangedCallback_;
        internal static IntPtr isIpV4AddressChangedCallback_;
        internal static IntPtr isIpV6AddressChangedCallback_;
        internal static IntPtr isSuitableIPChangedCallback_;

        /// <summary>
        /// This override returns whatever pointer was last installed for construction.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class Module1
    {
        /// <summary>
        /// The void* is stored as IntPtr; a null pointer becomes IntPtr.Zero.
        /// </summary>
        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The IsIpV4Address and IsIpV6Address slots are fired by setters that switch each other
        /// off, so both may fire for one change.
        /// </summary>
        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallIsIpV4AddressChangedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.isIpV4AddressChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallIsIpV6AddressChangedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.isIpV6AddressChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The four part slots are fired by separate setters; each one also leads to the
        /// isSuitableIP slot when suitability changes.
        /// </summary>
        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallIpV4AddressFirstChangedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.ipV4AddressFirstChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallIpV4AddressSecondChangedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.ipV4AddressSecondChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallIpV4AddressThirdChangedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.ipV4AddressThirdChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallIpV4AddressFourthChangedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.ipV4AddressFourthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallIpV6AddressChangedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.ipV6AddressChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The IsSuitableIP slot is fired from UpdateSuitableIP, which runs after any address or
        /// mode change.
        /// </summary>
        internal static unsafe void PrinterIPInputWindowPresentationModelLink_InstallIsSuitableIPChangedDelegate(void* callback)
        {
            galnenia.view_model.PrinterIPInputWindowPresentationModel.isSuitableIPChangedCallback_ = (IntPtr)callback;
        }
    }
}
