/*
 * Keeps one static callback for each lifecycle or property-change event of the print history info
 * model, and hands each one to its own GlobalMethods entry point as an unmanaged function pointer.
 * Every Install method first stores the delegate in a static field and then converts it with
 * Marshal.GetFunctionPointerForDelegate. The stored reference keeps the delegate reachable while
 * its pointer may still be called. Because the fields are static, one installation serves every
 * instance of the link.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public partial class PrintHistoryInfoPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Only these fields keep the installed delegates alive. If a delegate were collected, the
        /// function pointer made from it would no longer be valid.
        /// </summary>
        static private ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate resultChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate imageFileNameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate printTimeChangedDelegate_;

        /// <summary>
        /// The constructor only forwards the pointer. Installing callbacks is per type and never
        /// touches an instance.
        /// </summary>
        public PrintHistoryInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            constructedDelegate_ = del;
            // For a null delegate, GetFunctionPointerForDelegate throws ArgumentNullException. By
            // then the field has already been set to null, and GlobalMethods is not reached.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(constructedDelegate_);
            unsafe
            {
                // ToPointer returns a void*, so the call needs an unsafe block. The unsuffixed
                // entry point takes the constructed callback. Suffixes _0 to _4 follow the field
                // order from destructing onward; for example, printTimeChangedDelegate_ is the
                // sixth field and goes to _4.
                GlobalMethods.PrintHistoryInfoPresentationModelLink(funcPtr.ToPointer());
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            // Calling an Install method again overwrites the field, so this class keeps only the
            // latest delegate for each event.
            destructingDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(destructingDelegate_);
            unsafe
            {
                GlobalMethods.PrintHistoryInfoPresentationModelLink_0(funcPtr.ToPointer());
            }
        }
        public static void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            nameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(nameChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrintHistoryInfoPresentationModelLink_1(funcPtr.ToPointer());
            }
        }
        public static void InstallResultChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            resultChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(resultChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrintHistoryInfoPresentationModelLink_2(funcPtr.ToPointer());
            }
        }
        public static void InstallImageFileNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            imageFileNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(imageFileNameChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrintHistoryInfoPresentationModelLink_3(funcPtr.ToPointer());
            }
        }
        public static void InstallPrintTimeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            printTimeChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(printTimeChangedDelegate_);
            unsafe
            {
                GlobalMethods.PrintHistoryInfoPresentationModelLink_4(funcPtr.ToPointer());
            }
        }
    }
}
