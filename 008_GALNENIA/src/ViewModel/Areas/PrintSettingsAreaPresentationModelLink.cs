/*
 * Registers managed callbacks for a print-settings presentation model with a set of registration
 * functions that take raw function pointers. Every Install method follows the same three steps: it
 * stores the caller's delegate in a private static field, converts that delegate into an unmanaged
 * function pointer with Marshal.GetFunctionPointerForDelegate, and passes the pointer as a void*
 * to the registration function whose name matches the method. The static fields are the only
 * shared state, and they keep each delegate reachable while its pointer is registered. Instances
 * hold only the presentation-model handle given to the constructor and never touch these
 * callbacks.
 */
using System.Runtime.InteropServices;
using System.Windows;
using GALNENIA.ViewModel.Windows;

namespace GALNENIA.ViewModel.Areas
{
    public partial class PrintSettingsAreaPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// Each field holds the delegate most recently passed to its Install method.
        /// Marshal.GetFunctionPointerForDelegate does not keep a delegate alive, so without a
        /// reference here the garbage collector could reclaim it while its pointer is still
        /// registered, and a later callback would land in freed code. The fields are static, so one
        /// set of callbacks serves every instance of this class. They exist to hold references
        /// rather than to be read back.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isExpandedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate mediaTypeItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentMediaTypeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate paperSizeItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentPaperSizeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isPaperSizeEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate paperSizeSettingWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isBorderlessPrintChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isBorderlessPrintEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isGWBorderlessPrintEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate inputBinsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentInputBinIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isRollPaperOptionEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rollPaperOptionVisibilityChangedDelegate_;

        /// <summary>
        /// The roll-paper option window, print quality and clear coat slots start out null, as
        /// static reference fields do, and stay null until their Install methods run.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate rollPaperOptionWindowChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            isSupportPrintQualityChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            isPrintQualityEnabledChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            printQualityItemsChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            currentPrintQualityIndexChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            customPrintQualityWindowChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            isClearCoatEnabledChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            clearCoatVisibilityChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate clearCoatsChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            currentClearCoatIndexChangedDelegate_;

        /// <summary>
        /// CRP and DRP callback slots; each is written only by the Install method whose name
        /// matches it.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate isCRPEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate crpVisibilityChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            crpSettingVisibilityChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate usingCRPStateChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isDRPEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate drpVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate usingDRPStateChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate crpSettingWindowChangedDelegate_;
        /// <summary>
        /// The rotate and fit-roll slots follow the same rule: one field per Install method, and no
        /// field is shared between two of them.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate isRotate90AngleEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate
            rotate90AngleVisibilityChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate isRotate90AngleChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isFitRollChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate isCRPSettingEnabledChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate fitRollVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isFitRollEnabledChangedDelegate_;

        private static ObjectPresentationModelLink.CallbackDelegate
            layoutPaperRectSize_100mmChangedDelegate_;

        /// <summary>
        /// The window, roll-paper, paper-size, borderless and print-purpose slots are filled by the
        /// Install methods near the end of the class, in the same way as the earlier ones.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate selectMediaTypeWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate progressWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rollPaperSizeVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentRollPaperSizeLabelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentRollPaperIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isPaperSizeVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isRollPaperWidthVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rollPaperOptionsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isBorderlessPrintVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentPrintPurposeIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate printPurposesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate printPurposeVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isPrintPurposeEnabledChangedDelegate_;

        /// <summary>
        /// The handle is only forwarded to the base class. Creating an instance neither installs
        /// nor changes any callback, because callbacks live in static fields and apply to all
        /// instances alike.
        /// </summary>
        public PrintSettingsAreaPresentationModelLink(nint presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Installs the callback for the constructed notification. The sequence is store, convert,
        /// register, and the method returns nothing, so the only way to see a failure is an
        /// exception from the conversion or from the registration call.
        /// </summary>
        public static unsafe void
            InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // IntPtr's parameterless constructor yields zero; that value is overwritten on the
            // next assignment and is never read.
            System.IntPtr i = new System.IntPtr();

            // Rooting the delegate in the static field is what keeps it alive after this method
            // returns. Once the method exits, the parameter no longer references it, and this
            // field becomes the only managed reference this class holds.
            constructedDelegate_ = @delegate;

            // The generic overload returns the address of a stub that calls the delegate. If
            // @delegate is null it throws ArgumentNullException, and because the field was
            // assigned first, constructedDelegate_ is left null and the registration function is
            // not called.
            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate
                >(@delegate);

            // IntPtr.ToPointer reinterprets the address as a void* without copying anything.
            // Handling a void* is why every Install method is declared unsafe.
            PrintSettingsAreaPresentationModelLink_InstallConstructedDelegate(i.ToPointer());
        }

        /// <summary>
        /// Calling this again replaces destructingDelegate_, so this class no longer roots the
        /// earlier delegate, and the new pointer is handed to
        /// PrintSettingsAreaPresentationModelLink_InstallDestructingDelegate.
        /// </summary>
        public static unsafe void
            InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            destructingDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate
                >(@delegate);

            PrintSettingsAreaPresentationModelLink_InstallDestructingDelegate(i.ToPointer());
        }

        /// <summary>
        /// Registers the expanded-state callback. Passing null sets isExpandedChangedDelegate_ to
        /// null and then throws from GetFunctionPointerForDelegate, so the previously registered
        /// pointer is no longer backed by a field here.
        /// </summary>
        public static unsafe void
            InstallIsExpandedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isExpandedChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate
                >(@delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsExpandedChangedDelegate(i.ToPointer());
        }

        /// <summary>
        /// A lambda or method group passed here becomes a new delegate object, and
        /// mediaTypeItemsChangedDelegate_ keeps that object alive, so callers need not hold their
        /// own reference to it.
        /// </summary>
        public static unsafe void
            InstallMediaTypeItemsChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            mediaTypeItemsChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallMediaTypeItemsChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Same store, convert, register sequence for the current media type. The field assignment
        /// must stay ahead of the return, since after the return nothing else in this class
        /// references the delegate.
        /// </summary>
        public static unsafe void
            InstallCurrentMediaTypeChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            currentMediaTypeChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCurrentMediaTypeChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the paper-size items callback. The address passed on is the stub from
        /// GetFunctionPointerForDelegate, not the delegate object itself, so the field is the only
        /// link between the two.
        /// </summary>
        public static unsafe void
            InstallPaperSizeItemsChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            paperSizeItemsChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallPaperSizeItemsChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// The same delegate instance may also be passed to other Install methods. In that case
        /// each field roots it independently, and replacing one slot does not release it while
        /// another still holds it.
        /// </summary>
        public static unsafe void
            InstallCurrentPaperSizeChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            currentPaperSizeChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCurrentPaperSizeChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Each Install method reads and writes only its own field and calls only its own
        /// registration function, so within this class these methods can be called in any order
        /// relative to one another.
        /// </summary>
        public static unsafe void
            InstallIsPaperSizeEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isPaperSizeEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsPaperSizeEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the paper-size setting window callback into
        /// paperSizeSettingWindowChangedDelegate_ before its pointer is registered.
        /// </summary>
        public static unsafe void
            InstallPaperSizeSettingWindowChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            paperSizeSettingWindowChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallPaperSizeSettingWindowChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the borderless-print callback. Like every Install method here, it keeps no
        /// record of earlier registrations, so a repeated call leaves only the latest delegate
        /// rooted.
        /// </summary>
        public static unsafe void
            InstallIsBorderlessPrintChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isBorderlessPrintChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsBorderlessPrintChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills isBorderlessPrintEnabledChangedDelegate_ and passes the converted pointer to the
        /// registration function with the matching name.
        /// </summary>
        public static unsafe void
            InstallIsBorderlessPrintEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isBorderlessPrintEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsBorderlessPrintEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// The GW variant has its own field and registration function, separate from the plain
        /// borderless slots above, so installing one does not affect the other.
        /// </summary>
        public static unsafe void
            InstallIsGWBorderlessPrintEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isGWBorderlessPrintEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsGWBorderlessPrintEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the input-bins callback. Its registration call fits on one line, but the steps
        /// are the same as everywhere else.
        /// </summary>
        public static unsafe void
            InstallInputBinsChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            inputBinsChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallInputBinsChangedDelegate(i.ToPointer());
        }

        /// <summary>
        /// Fills currentInputBinIndexChangedDelegate_. If conversion throws, the field already
        /// holds the new value while the registration function still has whatever pointer it had
        /// before.
        /// </summary>
        public static unsafe void
            InstallCurrentInputBinIndexChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            currentInputBinIndexChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCurrentInputBinIndexChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the callback for the roll-paper option enabled state. The delegate is rooted
        /// for the lifetime of the process unless another call replaces it.
        /// </summary>
        public static unsafe void
            InstallIsRollPaperOptionEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isRollPaperOptionEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsRollPaperOptionEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills rollPaperOptionVisibilityChangedDelegate_. This is separate from
        /// rollPaperOptionWindowChangedDelegate_ and rollPaperOptionsChangedDelegate_, and each has
        /// its own Install method.
        /// </summary>
        public static unsafe void
            InstallRollPaperOptionVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            rollPaperOptionVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallRollPaperOptionVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the roll-paper option window callback through the usual field, pointer and
        /// registration steps.
        /// </summary>
        public static unsafe void
            InstallRollPaperOptionWindowChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            rollPaperOptionWindowChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallRollPaperOptionWindowChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the support-print-quality callback. Since the field is static, installing it
        /// from any instance context affects every PrintSettingsAreaPresentationModelLink.
        /// </summary>
        public static unsafe void
            InstallIsSupportPrintQualityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isSupportPrintQualityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsSupportPrintQualityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills isPrintQualityEnabledChangedDelegate_ before handing its pointer to
        /// PrintSettingsAreaPresentationModelLink_InstallIsPrintQualityEnabledChangedDelegate.
        /// </summary>
        public static unsafe void
            InstallIsPrintQualityEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isPrintQualityEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsPrintQualityEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the print-quality items callback. Keeping the pointer valid depends entirely on
        /// printQualityItemsChangedDelegate_ not being overwritten while the pointer is still in
        /// use.
        /// </summary>
        public static unsafe void
            InstallPrintQualityItemsChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            printQualityItemsChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallPrintQualityItemsChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the current print-quality index callback with the same three steps as the
        /// other Install methods.
        /// </summary>
        public static unsafe void
            InstallCurrentPrintQualityIndexChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            currentPrintQualityIndexChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCurrentPrintQualityIndexChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills customPrintQualityWindowChangedDelegate_. The pointer is derived from the
        /// parameter, not read back from the field, but both refer to the same delegate.
        /// </summary>
        public static unsafe void
            InstallCustomPrintQualityWindowChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            customPrintQualityWindowChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCustomPrintQualityWindowChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the clear-coat enabled callback. Passing null clears the slot and then throws
        /// before registration.
        /// </summary>
        public static unsafe void
            InstallIsClearCoatEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isClearCoatEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsClearCoatEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the clear-coat visibility callback in clearCoatVisibilityChangedDelegate_ and
        /// passes its stub address on.
        /// </summary>
        public static unsafe void
            InstallClearCoatVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            clearCoatVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallClearCoatVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the clear-coats collection callback. Its registration call is written on a
        /// single line; the behaviour is identical to the multi-line calls.
        /// </summary>
        public static unsafe void
            InstallClearCoatsChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            clearCoatsChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallClearCoatsChangedDelegate(i.ToPointer());
        }

        /// <summary>
        /// Fills currentClearCoatIndexChangedDelegate_, then converts and registers, so a
        /// successful return means the registration function has received the new pointer.
        /// </summary>
        public static unsafe void
            InstallCurrentClearCoatIndexChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            currentClearCoatIndexChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCurrentClearCoatIndexChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the CRP enabled callback. Each of the CRP slots has its own field, so they can
        /// hold different delegates.
        /// </summary>
        public static unsafe void
            InstallIsCRPEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isCRPEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsCRPEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the CRP visibility callback into crpVisibilityChangedDelegate_; this is
        /// separate from crpSettingVisibilityChangedDelegate_.
        /// </summary>
        public static unsafe void
            InstallCrpVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            crpVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCrpVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills crpSettingVisibilityChangedDelegate_ and registers its pointer with the matching
        /// function.
        /// </summary>
        public static unsafe void
            InstallCrpSettingVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            crpSettingVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCrpSettingVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the using-CRP-state callback. A repeated call swaps the rooted delegate and
        /// re-registers, leaving no trace of the old one here.
        /// </summary>
        public static unsafe void
            InstallUsingCRPStateChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            usingCRPStateChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallUsingCRPStateChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the DRP enabled callback, which mirrors the CRP enabled slot with its own field
        /// and registration function.
        /// </summary>
        public static unsafe void
            InstallIsDRPEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isDRPEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsDRPEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills drpVisibilityChangedDelegate_ before conversion, following the same order used by
        /// every Install method.
        /// </summary>
        public static unsafe void
            InstallDrpVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            drpVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallDrpVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the using-DRP-state callback through usingDRPStateChangedDelegate_.
        /// </summary>
        public static unsafe void
            InstallUsingDRPStateChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            usingDRPStateChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallUsingDRPStateChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the CRP setting window callback. Note that the field for it is declared after
        /// the DRP fields, but declaration order has no effect on behaviour.
        /// </summary>
        public static unsafe void
            InstallCrpSettingWindowChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            crpSettingWindowChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCrpSettingWindowChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the rotate-90 enabled callback in isRotate90AngleEnabledChangedDelegate_.
        /// </summary>
        public static unsafe void
            InstallIsRotate90AngleEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isRotate90AngleEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsRotate90AngleEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills rotate90AngleVisibilityChangedDelegate_ and hands the converted pointer to its
        /// registration function.
        /// </summary>
        public static unsafe void
            InstallRotate90AngleVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            rotate90AngleVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallRotate90AngleVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the rotate-90 value callback. This slot differs from the enabled and visibility
        /// slots above, so all three can be installed independently.
        /// </summary>
        public static unsafe void
            InstallIsRotate90AngleChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isRotate90AngleChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsRotate90AngleChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the fit-roll callback. Its registration call is on one line, but the steps
        /// match the others.
        /// </summary>
        public static unsafe void
            InstallIsFitRollChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isFitRollChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsFitRollChangedDelegate(i.ToPointer());
        }

        /// <summary>
        /// Fills isCRPSettingEnabledChangedDelegate_. Even though it is declared among the fit-roll
        /// fields, it belongs only to this method.
        /// </summary>
        public static unsafe void
            InstallIsCRPSettingEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isCRPSettingEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsCRPSettingEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the fit-roll visibility callback into fitRollVisibilityChangedDelegate_.
        /// </summary>
        public static unsafe void
            InstallFitRollVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            fitRollVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallFitRollVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the fit-roll enabled callback through the usual store, convert and register
        /// steps.
        /// </summary>
        public static unsafe void
            InstallIsFitRollEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isFitRollEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsFitRollEnabledChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills layoutPaperRectSize_100mmChangedDelegate_ and registers the pointer with the
        /// function whose name carries the same suffix.
        /// </summary>
        public static unsafe void
            InstallLayoutPaperRectSize_100mmChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            layoutPaperRectSize_100mmChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallLayoutPaperRectSize_100mmChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the select-media-type window callback. A null argument leaves
        /// selectMediaTypeWindowChangedDelegate_ null and skips registration because of the
        /// exception.
        /// </summary>
        public static unsafe void
            InstallSelectMediaTypeWindowChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            selectMediaTypeWindowChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallSelectMediaTypeWindowChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the progress window callback for this area. This is distinct from the static
        /// slots of ProgressWindowPresentationModelLink, which has its own Install methods.
        /// </summary>
        public static unsafe void
            InstallProgressWindowChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            progressWindowChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallProgressWindowChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills rollPaperSizeVisibilityChangedDelegate_ and passes its stub address on.
        /// </summary>
        public static unsafe void
            InstallRollPaperSizeVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            rollPaperSizeVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallRollPaperSizeVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the current roll-paper size label callback, rooted by
        /// currentRollPaperSizeLabelChangedDelegate_.
        /// </summary>
        public static unsafe void
            InstallCurrentRollPaperSizeLabelChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            currentRollPaperSizeLabelChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCurrentRollPaperSizeLabelChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the current roll-paper index callback with the same three steps.
        /// </summary>
        public static unsafe void
            InstallCurrentRollPaperIndexChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            currentRollPaperIndexChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCurrentRollPaperIndexChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills isPaperSizeVisibilityChangedDelegate_. It is independent of
        /// isPaperSizeEnabledChangedDelegate_ even though both concern paper size.
        /// </summary>
        public static unsafe void
            InstallIsPaperSizeVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isPaperSizeVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsPaperSizeVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the roll-paper width visibility callback into
        /// isRollPaperWidthVisibilityChangedDelegate_.
        /// </summary>
        public static unsafe void
            InstallIsRollPaperWidthVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isRollPaperWidthVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsRollPaperWidthVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the roll-paper options collection callback. This is separate from the
        /// roll-paper option enabled, visibility and window slots.
        /// </summary>
        public static unsafe void
            InstallRollPaperOptionsChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            rollPaperOptionsChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallRollPaperOptionsChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills isBorderlessPrintVisibilityChangedDelegate_, which is the fourth
        /// borderless-related slot alongside the value, enabled and GW enabled slots.
        /// </summary>
        public static unsafe void
            InstallIsBorderlessPrintVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isBorderlessPrintVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsBorderlessPrintVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Installs the current print-purpose index callback through
        /// currentPrintPurposeIndexChangedDelegate_.
        /// </summary>
        public static unsafe void
            InstallCurrentPrintPurposeIndexChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            currentPrintPurposeIndexChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallCurrentPrintPurposeIndexChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Registers the print-purposes collection callback and keeps it rooted in
        /// printPurposesChangedDelegate_.
        /// </summary>
        public static unsafe void
            InstallPrintPurposesChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            printPurposesChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallPrintPurposesChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// Fills printPurposeVisibilityChangedDelegate_ and registers its pointer with the matching
        /// function.
        /// </summary>
        public static unsafe void
            InstallPrintPurposeVisibilityChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            printPurposeVisibilityChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallPrintPurposeVisibilityChangedDelegate(
                i.ToPointer());
        }

        /// <summary>
        /// This is the last print-purpose slot. As with every other slot, a successful return
        /// leaves the delegate rooted in isPrintPurposeEnabledChangedDelegate_ and its pointer
        /// registered.
        /// </summary>
        public static unsafe void
            InstallIsPrintPurposeEnabledChangedDelegate(
            ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            System.IntPtr i = new System.IntPtr();

            isPrintPurposeEnabledChangedDelegate_ = @delegate;

            i = System.Runtime.InteropServices.Marshal.
                GetFunctionPointerForDelegate<ObjectPresentationModelLink.CallbackDelegate>(
                    @delegate);

            PrintSettingsAreaPresentationModelLink_InstallIsPrintPurposeEnabledChangedDelegate(
                i.ToPointer());
        }
    }
}
