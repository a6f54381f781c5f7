/*
 * Holds the state of the other-settings page as properties whose setters fire the class's Changed
 * callbacks, and receives those callbacks from installer functions. Each installer in the cli
 * class stores one function pointer in one static slot, and every instance reads the same slots.
 * The slots therefore have to be installed before a model is announced or changes a value; a slot
 * still at IntPtr.Zero makes that firing do nothing. A setter stores its value through Set, which
 * fires the slot's callback with CallbackData only when the value differs and a link has attached.
 * The Settings part works out the reference buttons, the monitor profile dialog and the defaults,
 * which are reached here through ColorMatchingChanged, ShowReferenceDialog and
 * SetDefaultOtherSetting.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class OtherSettingsInfoPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Static slots hold one function pointer per callback for the whole class. Only the
        /// installers below write them, and any instance reads them when it fires. Invoke turns
        /// each pointer into a delegate and caches it per pointer, so all instances share a
        /// reinstalled pointer's delegate.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentLanguageIndexChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexDPPChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexPPLChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexPSChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexPSEChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexPSLRChangedCallback_;
        internal static IntPtr dPPcolorMatchingsChangedCallback_;
        /// <summary>
        /// Destruct fires this through DestructingSlot, with the callback data, after the children
        /// are destructed and OnDestructing has run. Destruct(false) does not fire it.
        /// </summary>
        internal static IntPtr destructingCallback_;
        internal static IntPtr isDPPReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isPPLReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isPSEReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isPSLRReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isPSReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isReflectColorAdjustInPreviewChangedCallback_;
        internal static IntPtr isShowPrintableAreaChangedCallback_;
        internal static IntPtr isShowUsingHightDefinitionChangedCallback_;
        internal static IntPtr isTargetOfCurrentImageChangedCallback_;
        internal static IntPtr languagesChangedCallback_;
        internal static IntPtr pPLColorMatchingsChangedCallback_;
        internal static IntPtr pSColorMatchingsChangedCallback_;
        internal static IntPtr pSEColorMatchingsChangedCallback_;
        internal static IntPtr pSLRColorMatchingsChangedCallback_;
        internal static IntPtr selectedDPPMonitorProfileNameChangedCallback_;
        internal static IntPtr selectedPPLMonitorProfileNameChangedCallback_;
        internal static IntPtr selectedPSEMonitorProfileNameChangedCallback_;
        internal static IntPtr selectedPSLRMonitorProfileNameChangedCallback_;
        internal static IntPtr selectedPSMonitorProfileNameChangedCallback_;
        internal static IntPtr useApplyPreviewThumbnailChangedCallback_;
        internal static IntPtr useOnlyApplyPreviewChangedCallback_;

        /// <summary>
        /// The constructor replaces these initial values: it runs SetDefaults and then loads the
        /// kept values over them. CallbackData is still zero at that point, so Fire skips every
        /// callback those assignments would cause.
        /// </summary>
        private bool isShowPrintableArea_;
        private bool isShowUsingHightDefinition_;
        private bool isReflectColorAdjustInPreview_;
        private bool isTargetOfCurrentImage_;
        /// <summary>
        /// The constructor replaces this list with the language names from
        /// EnvironmentPresentationModel.LanguageNames, each turned into a display string through
        /// Services.GetString.
        /// </summary>
        private System.Collections.Generic.List<string> languages_ = new System.Collections.Generic.List<string>();
        private int currentLanguageIndex_;
        /// <summary>
        /// The constructor assigns one shared List instance to all five color matching fields, so a
        /// change made in place to one list shows in all five. Such a change fires no Changed
        /// callback, because Set compares lists by reference.
        /// </summary>
        private System.Collections.Generic.List<string> dPPcolorMatchings_ = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Index 0 picks the first list entry and is the default. The entry at
        /// ColorMatchings.Length - 1, that is 3, is the monitor profile and enables the reference
        /// button.
        /// </summary>
        private int currentMatchingTypeIndexDPP_;
        /// <summary>
        /// ChooseMonitorProfile sets this to the picked file path; SetDefaults resets it to null.
        /// </summary>
        private string selectedDPPMonitorProfileName_;
        /// <summary>
        /// The user does not choose this value. UpdateReferenceButtons derives it from
        /// CurrentMatchingTypeIndexDPP, and it is not among the saved properties.
        /// </summary>
        private bool isDPPReferenceButtonEnabled_;
        private System.Collections.Generic.List<string> pSColorMatchings_ = new System.Collections.Generic.List<string>();
        private int currentMatchingTypeIndexPS_;
        private string selectedPSMonitorProfileName_;
        private bool isPSReferenceButtonEnabled_;
        private System.Collections.Generic.List<string> pSEColorMatchings_ = new System.Collections.Generic.List<string>();
        private int currentMatchingTypeIndexPSE_;
        private string selectedPSEMonitorProfileName_;
        private bool isPSEReferenceButtonEnabled_;
        private System.Collections.Generic.List<string> pSLRColorMatchings_ = new System.Collections.Generic.List<string>();
        private int currentMatchingTypeIndexPSLR_;
        private string selectedPSLRMonitorProfileName_;
        private bool isPSLRReferenceButtonEnabled_;
        private System.Collections.Generic.List<string> pPLColorMatchings_ = new System.Collections.Generic.List<string>();
        private int currentMatchingTypeIndexPPL_;
        private string selectedPPLMonitorProfileName_;
        private bool isPPLReferenceButtonEnabled_;
        private bool useOnlyApplyPreview_;
        private bool useApplyPreviewThumbnail_;

        public bool IsShowPrintableArea
        {
            get { return isShowPrintableArea_; }
            // Set fires the Changed callback only when the value differs, a link has stored
            // CallbackData and the slot was installed. Assigning true over true, for example,
            // fires nothing.
            set { Set(ref isShowPrintableArea_, value, isShowPrintableAreaChangedCallback_); }
        }

        public bool IsShowUsingHightDefinition
        {
            get { return isShowUsingHightDefinition_; }
            set { Set(ref isShowUsingHightDefinition_, value, isShowUsingHightDefinitionChangedCallback_); }
        }

        public bool IsReflectColorAdjustInPreview
        {
            get { return isReflectColorAdjustInPreview_; }
            set { Set(ref isReflectColorAdjustInPreview_, value, isReflectColorAdjustInPreviewChangedCallback_); }
        }

        public bool IsTargetOfCurrentImage
        {
            get { return isTargetOfCurrentImage_; }
            set { Set(ref isTargetOfCurrentImage_, value, isTargetOfCurrentImageChangedCallback_); }
        }

        public System.Collections.Generic.List<string> Languages
        {
            get { return languages_; }
            // List<string> does not override Equals, so Set compares references. Assigning a new
            // list with the same items fires languagesChangedCallback_, while adding to the
            // current list fires nothing.
            set { Set(ref languages_, value, languagesChangedCallback_); }
        }

        public int CurrentLanguageIndex
        {
            get { return currentLanguageIndex_; }
            // SetDefaults sets this from the installed UI culture through
            // EnvironmentPresentationModel.LanguageIndexOf, unless a kept value is loaded over it.
            set { Set(ref currentLanguageIndex_, value, currentLanguageIndexChangedCallback_); }
        }

        public System.Collections.Generic.List<string> DPPcolorMatchings
        {
            get { return dPPcolorMatchings_; }
            set { Set(ref dPPcolorMatchings_, value, dPPcolorMatchingsChangedCallback_); }
        }

        public int CurrentMatchingTypeIndexDPP
        {
            get { return currentMatchingTypeIndexDPP_; }
            // Setting this does not refresh IsDPPReferenceButtonEnabled; the button follows only
            // after ColorMatchingChanged runs. For example, 3 followed by ColorMatchingChanged
            // enables the button, and 0 followed by it disables the button.
            set { Set(ref currentMatchingTypeIndexDPP_, value, currentMatchingTypeIndexDPPChangedCallback_); }
        }

        public string SelectedDPPMonitorProfileName
        {
            get { return selectedDPPMonitorProfileName_; }
            // ChooseMonitorProfile sets this by property name when the dialog returns true with at
            // least one file. A cancelled dialog leaves it unchanged.
            set { Set(ref selectedDPPMonitorProfileName_, value, selectedDPPMonitorProfileNameChangedCallback_); }
        }

        public bool IsDPPReferenceButtonEnabled
        {
            get { return isDPPReferenceButtonEnabled_; }
            set { Set(ref isDPPReferenceButtonEnabled_, value, isDPPReferenceButtonEnabledChangedCallback_); }
        }

        public System.Collections.Generic.List<string> PSColorMatchings
        {
            get { return pSColorMatchings_; }
            set { Set(ref pSColorMatchings_, value, pSColorMatchingsChangedCallback_); }
        }

        public int CurrentMatchingTypeIndexPS
        {
            get { return currentMatchingTypeIndexPS_; }
            set { Set(ref currentMatchingTypeIndexPS_, value, currentMatchingTypeIndexPSChangedCallback_); }
        }

        public string SelectedPSMonitorProfileName
        {
            get { return selectedPSMonitorProfileName_; }
            set { Set(ref selectedPSMonitorProfileName_, value, selectedPSMonitorProfileNameChangedCallback_); }
        }

        public bool IsPSReferenceButtonEnabled
        {
            get { return isPSReferenceButtonEnabled_; }
            set { Set(ref isPSReferenceButtonEnabled_, value, isPSReferenceButtonEnabledChangedCallback_); }
        }

        public System.Collections.Generic.List<string> PSEColorMatchings
        {
            get { return pSEColorMatchings_; }
            set { Set(ref pSEColorMatchings_, value, pSEColorMatchingsChangedCallback_); }
        }

        public int CurrentMatchingTypeIndexPSE
        {
            get { return currentMatchingTypeIndexPSE_; }
            set { Set(ref currentMatchingTypeIndexPSE_, value, currentMatchingTypeIndexPSEChangedCallback_); }
        }

        public string SelectedPSEMonitorProfileName
        {
            get { return selectedPSEMonitorProfileName_; }
            set { Set(ref selectedPSEMonitorProfileName_, value, selectedPSEMonitorProfileNameChangedCallback_); }
        }

        public bool IsPSEReferenceButtonEnabled
        {
            get { return isPSEReferenceButtonEnabled_; }
            set { Set(ref isPSEReferenceButtonEnabled_, value, isPSEReferenceButtonEnabledChangedCallback_); }
        }

        public System.Collections.Generic.List<string> PSLRColorMatchings
        {
            get { return pSLRColorMatchings_; }
            set { Set(ref pSLRColorMatchings_, value, pSLRColorMatchingsChangedCallback_); }
        }

        public int CurrentMatchingTypeIndexPSLR
        {
            get { return currentMatchingTypeIndexPSLR_; }
            set { Set(ref currentMatchingTypeIndexPSLR_, value, currentMatchingTypeIndexPSLRChangedCallback_); }
        }

        public string SelectedPSLRMonitorProfileName
        {
            get { return selectedPSLRMonitorProfileName_; }
            set { Set(ref selectedPSLRMonitorProfileName_, value, selectedPSLRMonitorProfileNameChangedCallback_); }
        }

        public bool IsPSLRReferenceButtonEnabled
        {
            get { return isPSLRReferenceButtonEnabled_; }
            set { Set(ref isPSLRReferenceButtonEnabled_, value, isPSLRReferenceButtonEnabledChangedCallback_); }
        }

        public System.Collections.Generic.List<string> PPLColorMatchings
        {
            get { return pPLColorMatchings_; }
            set { Set(ref pPLColorMatchings_, value, pPLColorMatchingsChangedCallback_); }
        }

        public int CurrentMatchingTypeIndexPPL
        {
            get { return currentMatchingTypeIndexPPL_; }
            set { Set(ref currentMatchingTypeIndexPPL_, value, currentMatchingTypeIndexPPLChangedCallback_); }
        }

        public string SelectedPPLMonitorProfileName
        {
            get { return selectedPPLMonitorProfileName_; }
            set { Set(ref selectedPPLMonitorProfileName_, value, selectedPPLMonitorProfileNameChangedCallback_); }
        }

        public bool IsPPLReferenceButtonEnabled
        {
            get { return isPPLReferenceButtonEnabled_; }
            set { Set(ref isPPLReferenceButtonEnabled_, value, isPPLReferenceButtonEnabledChangedCallback_); }
        }

        public bool UseOnlyApplyPreview
        {
            get { return useOnlyApplyPreview_; }
            // UseOnlyApplyPreview defaults to true and UseApplyPreviewThumbnail to false, and both
            // are among the saved properties.
            set { Set(ref useOnlyApplyPreview_, value, useOnlyApplyPreviewChangedCallback_); }
        }

        public bool UseApplyPreviewThumbnail
        {
            get { return useApplyPreviewThumbnail_; }
            set { Set(ref useApplyPreviewThumbnail_, value, useApplyPreviewThumbnailChangedCallback_); }
        }

        /// <summary>
        /// Follows a change of the color matching choices: a reference button is enabled while its
        /// list has the monitor profile chosen.
        /// </summary>
        public void ColorMatchingChanged()
        {
            // Recomputes all five buttons, not only the one for the changed list. Each list's
            // index is compared as text to "3" (ColorMatchings.Length - 1):
            // CurrentMatchingTypeIndexPS 3 enables IsPSReferenceButtonEnabled, and 2 disables it.
            UpdateReferenceButtons();
        }

        /// <summary>
        /// Lets the user pick the monitor profile file of one application (0 DPP, 1 PS, 2 PSE,
        /// 3 PSLR, 4 PPL) through the open-file dialog.
        /// </summary>
        public void ShowReferenceDialog(int index)
        {
            // The index selects from Applications, so 0 to 4 are the valid values. The first
            // chosen file becomes that application's Selected…MonitorProfileName, and a cancelled
            // dialog changes nothing.
            ChooseMonitorProfile(index);
        }

        /// <summary>
        /// Restores the default other settings, the window's configuration and its layout settings (kept once the
        /// window's OK is pressed).
        /// </summary>
        public void SetDefaultOtherSetting()
        {
            // SetDefaults resets every setting of this model, including the five indexes to 0 and
            // the profile names to null, and recomputes the reference buttons. Nothing is saved
            // here; Save stores the values separately.
            SetDefaults();
            // Only a parent of type OtherSettingsWindowPresentationModel holds the configuration
            // and layout models to reset. With any other parent, or none, only this model returns
            // to its defaults.
            var window = Parent as OtherSettingsWindowPresentationModel;
            if (window != null)
            {
                window.ConfigurationInfo.SetDefaultConfiguration();
                window.LayoutSettingsInfo.SetDefaultLayoutSettings();
            }
        }

        /// <summary>
        /// Announce reads this and passes Pointer to the callback; Construct calls Announce for
        /// each child model it makes.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Destruct reads this and fires the callback with CallbackData only when notify is true
        /// and a link is attached.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class cli
    {
        /// <summary>
        /// Each installer casts a native function pointer from void* to IntPtr and stores it in the
        /// matching static slot. A later call replaces it for all instances, and a null pointer
        /// turns that callback off because Invoke returns on IntPtr.Zero. Compiling these
        /// installers needs unsafe code enabled.
        /// </summary>
        internal static unsafe void OtherSettingsInfoPresentationModelLink_installConstructedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentLanguageIndexChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentLanguageIndexChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexDPPChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexDPPChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPPLChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexPPLChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexPSChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSEChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexPSEChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSLRChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexPSLRChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installDPPcolorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.dPPcolorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Destructing is installed like the Changed callbacks, but Destruct fires it through
        /// DestructingSlot instead of a property setter firing it.
        /// </summary>
        internal static unsafe void OtherSettingsInfoPresentationModelLink_installDestructingCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The IsXReferenceButtonEnabled setters fire the reference button callbacks, and only when
        /// a button's value actually changes.
        /// </summary>
        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsDPPReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isDPPReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsPPLReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isPPLReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsPSEReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isPSEReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsPSLRReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isPSLRReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsPSReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isPSReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsReflectColorAdjustInPreviewChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isReflectColorAdjustInPreviewChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsShowPrintableAreaChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isShowPrintableAreaChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsShowUsingHightDefinitionChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isShowUsingHightDefinitionChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsTargetOfCurrentImageChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isTargetOfCurrentImageChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Languages is filled before any link attaches, so this callback fires only when a
        /// different list object is assigned later.
        /// </summary>
        internal static unsafe void OtherSettingsInfoPresentationModelLink_installLanguagesChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.languagesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installPPLColorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.pPLColorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installPSColorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.pSColorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installPSEColorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.pSEColorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installPSLRColorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.pSLRColorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedDPPMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedDPPMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedPPLMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedPPLMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedPSEMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedPSEMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedPSLRMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedPSLRMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedPSMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedPSMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installUseApplyPreviewThumbnailChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.useApplyPreviewThumbnailChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Last installer: the class has 30 slots, Constructed and Destructing included, and each
        /// slot has exactly one installer here.
        /// </summary>
        internal static unsafe void OtherSettingsInfoPresentationModelLink_installUseOnlyApplyPreviewChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.useOnlyApplyPreviewChangedCallback_ = (IntPtr)callback;
        }
    }
}
