/*
 * Gives install points for twelve static callbacks of the printer info model: constructed,
 * destructing, and ten property-change notifications. These cover the names, port, separator flag,
 * info type, target flag, registration flag, serial number and port type. Each install stores the
 * delegate in a static field, turns it into an unmanaged function pointer with
 * Marshal.GetFunctionPointerForDelegate, and passes that pointer to a GlobalMethods entry.
 * Constructed uses the unsuffixed entry, and _0 through _10 follow the field order, so the suffix
 * of a callback is its field position minus one.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace GALNENIA.ViewModel
{
    public partial class PrinterInfoPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Each field is the only reference this class holds to an installed delegate. It must stay
        /// set as long as the pointer made from it may be called, because a collected delegate
        /// makes that pointer invalid.
        /// </summary>
        static private ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate displayNameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate connectionNameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate portNameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isSeparatorChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate printerInfoTypeChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isTargetChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate notRegisteredChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate serialNoChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate portTypeChangedDelegate_;

        /// <summary>
        /// The model pointer goes to the base unchanged. The callbacks are static, so they are
        /// shared by every instance rather than set per printer.
        /// </summary>
        public PrinterInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            constructedDelegate_ = del;
            // The pointer is taken from the field rather than from the parameter. Both name the
            // same delegate object, so the pointer handed over belongs to the delegate being kept
            // alive.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(constructedDelegate_);
            unsafe
            {
                // ToPointer gives a void*, which is why each GlobalMethods call sits inside an
                // unsafe block.
                GlobalMethods.PrinterInfoPresentationModelLink(funcPtr.ToPointer());
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            destructingDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(destructingDelegate_);
            unsafe
            {
                // Destructing is the second field and maps to _0. Each later change callback
                // shifts by one in the same way.
                GlobalMethods.PrinterInfoPresentationModelLink_0(funcPtr.ToPointer());
            }
        }
        public static void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            // If del is null, the field becomes null and GetFunctionPointerForDelegate then throws
            // ArgumentNullException before any GlobalMethods call.
            nameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(nameChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_1(funcPtr.ToPointer());
            }
        }
        public static void InstallDisplayNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            displayNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(displayNameChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_2(funcPtr.ToPointer());
            }
        }
        public static void InstallConnectionNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            connectionNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(connectionNameChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_3(funcPtr.ToPointer());
            }
        }
        public static void InstallPortNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            // Worked mapping: portNameChangedDelegate_ is field 5 counting constructed as 0, so
            // its entry point is _4.
            portNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(portNameChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_4(funcPtr.ToPointer());
            }
        }
        public static void InstallIsSeparatorChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            // Installing a second delegate for the same event replaces the stored one. Only the
            // newest delegate is still referenced from here.
            isSeparatorChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isSeparatorChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_5(funcPtr.ToPointer());
            }
        }
        public static void InstallPrinterInfoTypeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            printerInfoTypeChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(printerInfoTypeChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_6(funcPtr.ToPointer());
            }
        }
        public static void InstallIsTargetChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isTargetChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isTargetChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_7(funcPtr.ToPointer());
            }
        }
        public static void InstallNotRegisteredChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            notRegisteredChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(notRegisteredChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_8(funcPtr.ToPointer());
            }
        }
        public static void InstallSerialNoChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            serialNoChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(serialNoChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_9(funcPtr.ToPointer());
            }
        }
        public static void InstallPortTypeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            // portTypeChangedDelegate_ is the last of the twelve fields, at position 11, which
            // gives the highest suffix, _10.
            portTypeChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(portTypeChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrinterInfoPresentationModelLink_10(funcPtr.ToPointer());
            }
        }
    }
}
