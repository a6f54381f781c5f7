/*
 * Registers managed callbacks with native code for the other-settings view model. Each of the
 * thirty Install methods stores its delegate in a matching static field and passes that delegate's
 * function pointer to the native installer of the same name. The fields keep the delegates
 * reachable, since the pointers stay callable only while their delegates live. The class derives
 * from ViewPresentationModelLink and adds no property accessors of its own. The callbacks fall
 * into lifetime events, four Is flags, language list and index, five parallel colour-matching
 * blocks, and two preview options.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public class OtherSettingsInfoPresentationModelLink : ViewPresentationModelLink
    {
        public OtherSettingsInfoPresentationModelLink(nint presentationModel) : base(presentationModel) { }

        /// <summary>
        /// Every field is static, so one registration per event kind applies to all instances. A
        /// field changes only when its Install method runs again.
        /// </summary>
        private static CallbackDelegate? constructedDelegate_ = null;
        private static CallbackDelegate? destructingDelegate_ = null;
        /// <summary>
        /// These four fields hold change callbacks for the boolean settings, one each.
        /// </summary>
        private static CallbackDelegate? isShowPrintableAreaChangedDelegate_ = null;
        private static CallbackDelegate? isShowUsingHightDefinitionChangedDelegate_ = null;
        private static CallbackDelegate? isReflectColorAdjustInPreviewChangedDelegate_ = null;
        private static CallbackDelegate? isTargetOfCurrentImageChangedDelegate_ = null;
        /// <summary>
        /// The language list and the current language index are tracked by separate callbacks, so
        /// each is installed on its own.
        /// </summary>
        private static CallbackDelegate? languagesChangedDelegate_ = null;
        private static CallbackDelegate? currentLanguageIndexChangedDelegate_ = null;
        /// <summary>
        /// From here the fields come in five blocks of four: matchings list, current matching-type
        /// index, selected monitor profile name, and reference-button enabled state. There is one
        /// block each for DPP, PS, PSE, PSLR and PPL.
        /// </summary>
        private static CallbackDelegate? dPPcolorMatchingsChangedDelegate_ = null;
        private static CallbackDelegate? currentMatchingTypeIndexDPPChangedDelegate_ = null;
        private static CallbackDelegate? selectedDPPMonitorProfileNameChangedDelegate_ = null;
        private static CallbackDelegate? isDPPReferenceButtonEnabledChangedDelegate_ = null;
        private static CallbackDelegate? pSColorMatchingsChangedDelegate_ = null;
        private static CallbackDelegate? currentMatchingTypeIndexPSChangedDelegate_ = null;
        private static CallbackDelegate? selectedPSMonitorProfileNameChangedDelegate_ = null;
        private static CallbackDelegate? isPSReferenceButtonEnabledChangedDelegate_ = null;
        private static CallbackDelegate? pSEColorMatchingsChangedDelegate_ = null;
        private static CallbackDelegate? currentMatchingTypeIndexPSEChangedDelegate_ = null;
        private static CallbackDelegate? selectedPSEMonitorProfileNameChangedDelegate_ = null;
        private static CallbackDelegate? isPSEReferenceButtonEnabledChangedDelegate_ = null;
        private static CallbackDelegate? pSLRColorMatchingsChangedDelegate_ = null;
        private static CallbackDelegate? currentMatchingTypeIndexPSLRChangedDelegate_ = null;
        private static CallbackDelegate? selectedPSLRMonitorProfileNameChangedDelegate_ = null;
        private static CallbackDelegate? isPSLRReferenceButtonEnabledChangedDelegate_ = null;
        private static CallbackDelegate? pPLColorMatchingsChangedDelegate_ = null;
        private static CallbackDelegate? currentMatchingTypeIndexPPLChangedDelegate_ = null;
        private static CallbackDelegate? selectedPPLMonitorProfileNameChangedDelegate_ = null;
        private static CallbackDelegate? isPPLReferenceButtonEnabledChangedDelegate_ = null;
        /// <summary>
        /// The last two fields cover the preview options and complete the set of thirty.
        /// </summary>
        private static CallbackDelegate? useOnlyApplyPreviewChangedDelegate_ = null;
        private static CallbackDelegate? useApplyPreviewThumbnailChangedDelegate_ = null;

        /// <summary>
        /// Every Install method here follows the same three steps: store, convert with
        /// Marshal.GetFunctionPointerForDelegate, then pass the raw pointer to native code. Storing
        /// first keeps the delegate rooted before native code can invoke it.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            // ToPointer turns the IntPtr into the void* the native installer takes, which is why
            // each Install method is marked unsafe.
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallConstructedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The stored delegate must stay assigned for as long as native code may raise the
        /// destructing event.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallDestructingDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Calling this again stores the new delegate and re-registers its pointer, replacing the
        /// previous callback for this flag.
        /// </summary>
        public static unsafe void InstallIsShowPrintableAreaChangedDelegate(CallbackDelegate @delegate)
        {
            isShowPrintableAreaChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsShowPrintableAreaChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The method name mirrors the NativeMethods call it makes, so the managed and native sides
        /// pair one-to-one per event.
        /// </summary>
        public static unsafe void InstallIsShowUsingHightDefinitionChangedDelegate(CallbackDelegate @delegate)
        {
            isShowUsingHightDefinitionChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsShowUsingHightDefinitionChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Independent of the other flag installs; the Install methods touch disjoint fields and
        /// can be called in any order.
        /// </summary>
        public static unsafe void InstallIsReflectColorAdjustInPreviewChangedDelegate(CallbackDelegate @delegate)
        {
            isReflectColorAdjustInPreviewChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsReflectColorAdjustInPreviewChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// This is the last of the four flag callbacks; each takes the same CallbackDelegate type
        /// as the rest of the class.
        /// </summary>
        public static unsafe void InstallIsTargetOfCurrentImageChangedDelegate(CallbackDelegate @delegate)
        {
            isTargetOfCurrentImageChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsTargetOfCurrentImageChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Fires on changes to the language list itself, while the next method covers the selected
        /// index.
        /// </summary>
        public static unsafe void InstallLanguagesChangedDelegate(CallbackDelegate @delegate)
        {
            languagesChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallLanguagesChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Paired with the languages callback. A client tracking the selection usually needs both,
        /// since changing the list and changing the index are separate events.
        /// </summary>
        public static unsafe void InstallCurrentLanguageIndexChangedDelegate(CallbackDelegate @delegate)
        {
            currentLanguageIndexChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallCurrentLanguageIndexChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The field uses dPPcolor and the method DPPcolor, with a lower-case c in both; the names
        /// are used as they stand by the native call.
        /// </summary>
        public static unsafe void InstallDPPcolorMatchingsChangedDelegate(CallbackDelegate @delegate)
        {
            dPPcolorMatchingsChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallDPPcolorMatchingsChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// This is the index-change callback for the DPP block. The PS, PSE, PSLR and PPL blocks
        /// below repeat this four-method pattern with their own fields and native entries.
        /// </summary>
        public static unsafe void InstallCurrentMatchingTypeIndexDPPChangedDelegate(CallbackDelegate @delegate)
        {
            currentMatchingTypeIndexDPPChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallCurrentMatchingTypeIndexDPPChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The profile-name callback for DPP; it is kept separate from the index so that either can
        /// change alone.
        /// </summary>
        public static unsafe void InstallSelectedDPPMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
        {
            selectedDPPMonitorProfileNameChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallSelectedDPPMonitorProfileNameChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Its reference-button enabled-state callback closes the DPP block.
        /// </summary>
        public static unsafe void InstallIsDPPReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isDPPReferenceButtonEnabledChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsDPPReferenceButtonEnabledChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Starts the PS block. Its four installs mirror the DPP ones, and each writes only its own
        /// field.
        /// </summary>
        public static unsafe void InstallPSColorMatchingsChangedDelegate(CallbackDelegate @delegate)
        {
            pSColorMatchingsChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallPSColorMatchingsChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentMatchingTypeIndexPSChangedDelegate(CallbackDelegate @delegate)
        {
            currentMatchingTypeIndexPSChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallCurrentMatchingTypeIndexPSChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The PS profile-name callback lives in its own slot, apart from the DPP one, so each
        /// block can be wired separately.
        /// </summary>
        public static unsafe void InstallSelectedPSMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
        {
            selectedPSMonitorProfileNameChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallSelectedPSMonitorProfileNameChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsPSReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isPSReferenceButtonEnabledChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsPSReferenceButtonEnabledChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Starts the PSE block, which has the same shape as the DPP and PS blocks.
        /// </summary>
        public static unsafe void InstallPSEColorMatchingsChangedDelegate(CallbackDelegate @delegate)
        {
            pSEColorMatchingsChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallPSEColorMatchingsChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentMatchingTypeIndexPSEChangedDelegate(CallbackDelegate @delegate)
        {
            currentMatchingTypeIndexPSEChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallCurrentMatchingTypeIndexPSEChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Each block keeps its own profile-name callback; installing this one leaves the PS and
        /// DPP registrations untouched.
        /// </summary>
        public static unsafe void InstallSelectedPSEMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
        {
            selectedPSEMonitorProfileNameChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallSelectedPSEMonitorProfileNameChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsPSEReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isPSEReferenceButtonEnabledChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsPSEReferenceButtonEnabledChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Starts the PSLR block, the fourth of the five colour-matching sets.
        /// </summary>
        public static unsafe void InstallPSLRColorMatchingsChangedDelegate(CallbackDelegate @delegate)
        {
            pSLRColorMatchingsChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallPSLRColorMatchingsChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentMatchingTypeIndexPSLRChangedDelegate(CallbackDelegate @delegate)
        {
            currentMatchingTypeIndexPSLRChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallCurrentMatchingTypeIndexPSLRChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The PSLR profile-name callback is registered through its own native installer.
        /// </summary>
        public static unsafe void InstallSelectedPSLRMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
        {
            selectedPSLRMonitorProfileNameChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallSelectedPSLRMonitorProfileNameChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsPSLRReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isPSLRReferenceButtonEnabledChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsPSLRReferenceButtonEnabledChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Starts the PPL block, the last colour-matching set.
        /// </summary>
        public static unsafe void InstallPPLColorMatchingsChangedDelegate(CallbackDelegate @delegate)
        {
            pPLColorMatchingsChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallPPLColorMatchingsChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentMatchingTypeIndexPPLChangedDelegate(CallbackDelegate @delegate)
        {
            currentMatchingTypeIndexPPLChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallCurrentMatchingTypeIndexPPLChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallSelectedPPLMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
        {
            selectedPPLMonitorProfileNameChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallSelectedPPLMonitorProfileNameChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The enabled-state callback here closes the last of the five four-field blocks.
        /// </summary>
        public static unsafe void InstallIsPPLReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isPPLReferenceButtonEnabledChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallIsPPLReferenceButtonEnabledChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The first of the two preview-option callbacks.
        /// </summary>
        public static unsafe void InstallUseOnlyApplyPreviewChangedDelegate(CallbackDelegate @delegate)
        {
            useOnlyApplyPreviewChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallUseOnlyApplyPreviewChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// This is the final Install method; once it and the others have run, all thirty static
        /// fields hold live delegates.
        /// </summary>
        public static unsafe void InstallUseApplyPreviewThumbnailChangedDelegate(CallbackDelegate @delegate)
        {
            useApplyPreviewThumbnailChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.OtherSettingsInfoPresentationModelLink_InstallUseApplyPreviewThumbnailChangedDelegate(ptr.ToPointer());
        }
    }
}
