/*
 * Mirrors a set of settings held by a presentation-model link into bindable properties and keeps
 * both sides in step. A write from the UI goes through a property setter. The setter stores the
 * value, raises PropertyChanged and then pushes the value to the link. A change on the link side
 * arrives through a static callback, which finds the view model from the callback data and calls
 * the matching ...Changed method with the value read back from the link. The constructor copies
 * every value from the link once, and InstallDelegates registers the callbacks that the link-side
 * path needs. Three commands forward user actions to the link.
 */
using System;
using System.Collections.ObjectModel;

using GALNENIA.ViewModel;
using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel {
    /// <summary>
    /// Abstract base for the concrete OtherSettingsInfoViewModel. ConstructedCallback creates that
    /// derived type, and ViewModelFrom returns only that type. The property callbacks accept any
    /// subclass of this base.
    /// </summary>
    public abstract class OtherSettingsInfoViewModelBase : ViewViewModel {
        #region Properties
        /// <summary>
        /// Set once the first Dispose has done its work. Command disposal and FreeCallbackData
        /// therefore happen at most once, even though base.Dispose is still reached on every call.
        /// </summary>
        private bool isDisposed_ = false;
        /// <summary>
        /// Backing fields for the bound properties. Each is filled from the link in Initialize and
        /// afterwards written only by its ...Changed method, so a field change and its
        /// PropertyChanged notification always go together.
        /// </summary>
        private bool isShowPrintableArea_;
        private bool isShowUsingHightDefinition_;
        private bool isReflectColorAdjustInPreview_;
        private bool isTargetOfCurrentImage_;
        /// <summary>
        /// Holds whatever collection reference the link or a setter supplied. A replacement is
        /// detected by reference, not by content.
        /// </summary>
        private ObservableCollection<string> languages_;
        /// <summary>
        /// Kept apart from Languages; nothing in this class checks it against the collection's
        /// Count.
        /// </summary>
        private int currentLanguageIndex_;
        /// <summary>
        /// Start of five four-field groups (DPP, PS, PSE, PSLR, PPL). Each group holds a list of
        /// matching choices, a current index, a monitor profile name and a reference-button flag.
        /// All five groups are handled identically; only their names differ.
        /// </summary>
        private ObservableCollection<string> dPPcolorMatchings_;
        private int currentMatchingTypeIndexDPP_;
        private string selectedDPPMonitorProfileName_;
        /// <summary>
        /// Stored state, not derived: this class never computes it from the other DPP fields. It
        /// changes only through its setter or its link callback.
        /// </summary>
        private bool isDPPReferenceButtonEnabled_;
        /// <summary>
        /// Same four-field layout as the DPP group, for PS.
        /// </summary>
        private ObservableCollection<string> pSColorMatchings_;
        private int currentMatchingTypeIndexPS_;
        private string selectedPSMonitorProfileName_;
        private bool isPSReferenceButtonEnabled_;
        /// <summary>
        /// Same four-field layout, for PSE.
        /// </summary>
        private ObservableCollection<string> pSEColorMatchings_;
        private int currentMatchingTypeIndexPSE_;
        private string selectedPSEMonitorProfileName_;
        private bool isPSEReferenceButtonEnabled_;
        /// <summary>
        /// Same four-field layout, for PSLR.
        /// </summary>
        private ObservableCollection<string> pSLRColorMatchings_;
        private int currentMatchingTypeIndexPSLR_;
        private string selectedPSLRMonitorProfileName_;
        private bool isPSLRReferenceButtonEnabled_;
        /// <summary>
        /// Same four-field layout, for PPL.
        /// </summary>
        private ObservableCollection<string> pPLColorMatchings_;
        private int currentMatchingTypeIndexPPL_;
        private string selectedPPLMonitorProfileName_;
        private bool isPPLReferenceButtonEnabled_;
        /// <summary>
        /// Two standalone flags, mirrored the same way as every other field.
        /// </summary>
        private bool useOnlyApplyPreview_;
        private bool useApplyPreviewThumbnail_;
        #endregion

        #region Field
        /// <summary>
        /// Created lazily on first read of the matching property and cached. Repeated reads by
        /// bindings therefore share one instance, and Dispose releases and clears all three.
        /// </summary>
        private RelayCommand colorMatchingChangedCommand_;
        private RelayCommand showReferenceDialogCommand_;
        private RelayCommand setDefaultOtherSettingCommand_;
        #endregion

        #region Method
        /// <summary>
        /// Pattern used by every property below. A write equal to the current value is ignored;
        /// otherwise the field is updated and PropertyChanged raised through
        /// IsShowPrintableAreaChanged, then the value goes to the link. Local state changes first,
        /// so bindings see the new value even when Link is null or of another type.
        /// </summary>
        public bool IsShowPrintableArea {
            get { return isShowPrintableArea_; }
            set {
                // object.Equals boxes both bools and compares them by value. For example, false
                // followed by false is skipped, while false followed by true goes through.
                if (!object.Equals(isShowPrintableArea_, value)) {
                    IsShowPrintableAreaChanged(value);
                    // The as-cast yields null once Dispose has cleared Link, or when Link holds
                    // another type; the forward to the link is then skipped without error.
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsShowPrintableArea = value;
                }
            }
        }
        /// <summary>
        /// Called both by the setter and by the link callback. It never writes to the link, so an
        /// update that starts on the link side cannot bounce back to it. It raises PropertyChanged
        /// even when the value is unchanged.
        /// </summary>
        public void IsShowPrintableAreaChanged(bool isShowPrintableArea) {
            isShowPrintableArea_ = isShowPrintableArea;
            RaisePropertyChanged("IsShowPrintableArea");
        }

        /// <summary>
        /// Same write path as IsShowPrintableArea. The property name, spelling included, must match
        /// the string raised in IsShowUsingHightDefinitionChanged, or bound controls stop
        /// refreshing.
        /// </summary>
        public bool IsShowUsingHightDefinition {
            get { return isShowUsingHightDefinition_; }
            set {
                if (!object.Equals(isShowUsingHightDefinition_, value)) {
                    IsShowUsingHightDefinitionChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsShowUsingHightDefinition = value;
                }
            }
        }
        public void IsShowUsingHightDefinitionChanged(bool isShowUsingHightDefinition) {
            isShowUsingHightDefinition_ = isShowUsingHightDefinition;
            // The raised name is a literal string. Renaming the property without updating this
            // string leaves bound controls showing the old value.
            RaisePropertyChanged("IsShowUsingHightDefinition");
        }

        /// <summary>
        /// Flag mirrored with the same compare, store, notify and forward order as the others.
        /// </summary>
        public bool IsReflectColorAdjustInPreview {
            get { return isReflectColorAdjustInPreview_; }
            set {
                if (!object.Equals(isReflectColorAdjustInPreview_, value)) {
                    IsReflectColorAdjustInPreviewChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsReflectColorAdjustInPreview = value;
                }
            }
        }
        /// <summary>
        /// Also reached from IsReflectColorAdjustInPreviewChangedCallback with the value the link
        /// currently holds.
        /// </summary>
        public void IsReflectColorAdjustInPreviewChanged(bool isReflectColorAdjustInPreview) {
            isReflectColorAdjustInPreview_ = isReflectColorAdjustInPreview;
            RaisePropertyChanged("IsReflectColorAdjustInPreview");
        }

        /// <summary>
        /// Flag mirrored like the others; nothing here ties it to any image state in this class.
        /// </summary>
        public bool IsTargetOfCurrentImage {
            get { return isTargetOfCurrentImage_; }
            set {
                if (!object.Equals(isTargetOfCurrentImage_, value)) {
                    IsTargetOfCurrentImageChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsTargetOfCurrentImage = value;
                }
            }
        }
        /// <summary>
        /// Stores the flag and notifies. The link is not told here, because this method also serves
        /// the link's own callback.
        /// </summary>
        public void IsTargetOfCurrentImageChanged(bool isTargetOfCurrentImage) {
            isTargetOfCurrentImage_ = isTargetOfCurrentImage;
            RaisePropertyChanged("IsTargetOfCurrentImage");
        }

        /// <summary>
        /// object.Equals on two ObservableCollection instances compares references, since that type
        /// does not override Equals. Assigning a new collection with the same items still counts as
        /// a change, while editing items in place never reaches this setter.
        /// </summary>
        public ObservableCollection<string> Languages {
            get { return languages_; }
            set {
                if (!object.Equals(languages_, value)) {
                    LanguagesChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    // Whatever the link does with the collection, the view model keeps and exposes
                    // the reference it was given.
                    if (link != null) link.Languages = value;
                }
            }
        }
        /// <summary>
        /// Replaces the whole collection. Bindings get one PropertyChanged for Languages, and the
        /// items themselves raise no notifications through this method.
        /// </summary>
        public void LanguagesChanged(ObservableCollection<string> languages) {
            languages_ = languages;
            RaisePropertyChanged("Languages");
        }

        /// <summary>
        /// For ints, object.Equals compares boxed values. For example, 2 followed by 2 is skipped,
        /// while 2 followed by 3 is stored, raised and forwarded. No range check is made against
        /// Languages.Count.
        /// </summary>
        public int CurrentLanguageIndex {
            get { return currentLanguageIndex_; }
            set {
                if (!object.Equals(currentLanguageIndex_, value)) {
                    CurrentLanguageIndexChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.CurrentLanguageIndex = value;
                }
            }
        }
        /// <summary>
        /// Nothing here orders this call against LanguagesChanged. If the link reports the index
        /// before the list, a binding briefly pairs the new index with the old list.
        /// </summary>
        public void CurrentLanguageIndexChanged(int currentLanguageIndex) {
            currentLanguageIndex_ = currentLanguageIndex;
            RaisePropertyChanged("CurrentLanguageIndex");
        }

        /// <summary>
        /// First of the five matching groups. What applies to Languages about reference comparison
        /// holds for each ...ColorMatchings property.
        /// </summary>
        public ObservableCollection<string> DPPcolorMatchings {
            get { return dPPcolorMatchings_; }
            set {
                if (!object.Equals(dPPcolorMatchings_, value)) {
                    DPPcolorMatchingsChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.DPPcolorMatchings = value;
                }
            }
        }
        /// <summary>
        /// Swaps the DPP choice list reference and notifies. CurrentMatchingTypeIndexDPP is not
        /// reset or adjusted here.
        /// </summary>
        public void DPPcolorMatchingsChanged(ObservableCollection<string> dPPcolorMatchings) {
            dPPcolorMatchings_ = dPPcolorMatchings;
            RaisePropertyChanged("DPPcolorMatchings");
        }

        /// <summary>
        /// The setter only stores and forwards the index. It does not call ColorMatchingChanged on
        /// the link; that call goes only through ColorMatchingChangedCommand.
        /// </summary>
        public int CurrentMatchingTypeIndexDPP {
            get { return currentMatchingTypeIndexDPP_; }
            set {
                if (!object.Equals(currentMatchingTypeIndexDPP_, value)) {
                    CurrentMatchingTypeIndexDPPChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.CurrentMatchingTypeIndexDPP = value;
                }
            }
        }
        public void CurrentMatchingTypeIndexDPPChanged(int currentMatchingTypeIndexDPP) {
            currentMatchingTypeIndexDPP_ = currentMatchingTypeIndexDPP;
            RaisePropertyChanged("CurrentMatchingTypeIndexDPP");
        }

        /// <summary>
        /// Strings compare by value under object.Equals, so a different instance with the same text
        /// is skipped. Null followed by null is skipped, and null followed by any text counts as a
        /// change.
        /// </summary>
        public string SelectedDPPMonitorProfileName {
            get { return selectedDPPMonitorProfileName_; }
            set {
                if (!object.Equals(selectedDPPMonitorProfileName_, value)) {
                    SelectedDPPMonitorProfileNameChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.SelectedDPPMonitorProfileName = value;
                }
            }
        }
        public void SelectedDPPMonitorProfileNameChanged(string selectedDPPMonitorProfileName) {
            selectedDPPMonitorProfileName_ = selectedDPPMonitorProfileName;
            RaisePropertyChanged("SelectedDPPMonitorProfileName");
        }

        /// <summary>
        /// Writable from the view like the other flags. A write here also pushes the enabled state
        /// to the link.
        /// </summary>
        public bool IsDPPReferenceButtonEnabled {
            get { return isDPPReferenceButtonEnabled_; }
            set {
                if (!object.Equals(isDPPReferenceButtonEnabled_, value)) {
                    IsDPPReferenceButtonEnabledChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsDPPReferenceButtonEnabled = value;
                }
            }
        }
        public void IsDPPReferenceButtonEnabledChanged(bool isDPPReferenceButtonEnabled) {
            isDPPReferenceButtonEnabled_ = isDPPReferenceButtonEnabled;
            RaisePropertyChanged("IsDPPReferenceButtonEnabled");
        }

        /// <summary>
        /// PS counterpart of DPPcolorMatchings; a new collection instance always counts as a
        /// change.
        /// </summary>
        public ObservableCollection<string> PSColorMatchings {
            get { return pSColorMatchings_; }
            set {
                if (!object.Equals(pSColorMatchings_, value)) {
                    PSColorMatchingsChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.PSColorMatchings = value;
                }
            }
        }
        public void PSColorMatchingsChanged(ObservableCollection<string> pSColorMatchings) {
            pSColorMatchings_ = pSColorMatchings;
            RaisePropertyChanged("PSColorMatchings");
        }

        /// <summary>
        /// PS index. It is independent of the DPP index, so setting one never touches the other.
        /// </summary>
        public int CurrentMatchingTypeIndexPS {
            get { return currentMatchingTypeIndexPS_; }
            set {
                if (!object.Equals(currentMatchingTypeIndexPS_, value)) {
                    CurrentMatchingTypeIndexPSChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.CurrentMatchingTypeIndexPS = value;
                }
            }
        }
        public void CurrentMatchingTypeIndexPSChanged(int currentMatchingTypeIndexPS) {
            currentMatchingTypeIndexPS_ = currentMatchingTypeIndexPS;
            RaisePropertyChanged("CurrentMatchingTypeIndexPS");
        }

        /// <summary>
        /// PS profile name, compared by string value like the DPP one.
        /// </summary>
        public string SelectedPSMonitorProfileName {
            get { return selectedPSMonitorProfileName_; }
            set {
                if (!object.Equals(selectedPSMonitorProfileName_, value)) {
                    SelectedPSMonitorProfileNameChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.SelectedPSMonitorProfileName = value;
                }
            }
        }
        public void SelectedPSMonitorProfileNameChanged(string selectedPSMonitorProfileName) {
            selectedPSMonitorProfileName_ = selectedPSMonitorProfileName;
            RaisePropertyChanged("SelectedPSMonitorProfileName");
        }

        /// <summary>
        /// PS reference-button flag. It is independent of the other groups' flags.
        /// </summary>
        public bool IsPSReferenceButtonEnabled {
            get { return isPSReferenceButtonEnabled_; }
            set {
                if (!object.Equals(isPSReferenceButtonEnabled_, value)) {
                    IsPSReferenceButtonEnabledChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsPSReferenceButtonEnabled = value;
                }
            }
        }
        public void IsPSReferenceButtonEnabledChanged(bool isPSReferenceButtonEnabled) {
            isPSReferenceButtonEnabled_ = isPSReferenceButtonEnabled;
            RaisePropertyChanged("IsPSReferenceButtonEnabled");
        }

        /// <summary>
        /// PSE choice list, replaced by reference.
        /// </summary>
        public ObservableCollection<string> PSEColorMatchings {
            get { return pSEColorMatchings_; }
            set {
                if (!object.Equals(pSEColorMatchings_, value)) {
                    PSEColorMatchingsChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.PSEColorMatchings = value;
                }
            }
        }
        public void PSEColorMatchingsChanged(ObservableCollection<string> pSEColorMatchings) {
            pSEColorMatchings_ = pSEColorMatchings;
            RaisePropertyChanged("PSEColorMatchings");
        }

        /// <summary>
        /// PSE index, forwarded to the link only when it differs from the stored value.
        /// </summary>
        public int CurrentMatchingTypeIndexPSE {
            get { return currentMatchingTypeIndexPSE_; }
            set {
                if (!object.Equals(currentMatchingTypeIndexPSE_, value)) {
                    CurrentMatchingTypeIndexPSEChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.CurrentMatchingTypeIndexPSE = value;
                }
            }
        }
        public void CurrentMatchingTypeIndexPSEChanged(int currentMatchingTypeIndexPSE) {
            currentMatchingTypeIndexPSE_ = currentMatchingTypeIndexPSE;
            RaisePropertyChanged("CurrentMatchingTypeIndexPSE");
        }

        /// <summary>
        /// PSE profile name. A null here is stored and forwarded as is.
        /// </summary>
        public string SelectedPSEMonitorProfileName {
            get { return selectedPSEMonitorProfileName_; }
            set {
                if (!object.Equals(selectedPSEMonitorProfileName_, value)) {
                    SelectedPSEMonitorProfileNameChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.SelectedPSEMonitorProfileName = value;
                }
            }
        }
        public void SelectedPSEMonitorProfileNameChanged(string selectedPSEMonitorProfileName) {
            selectedPSEMonitorProfileName_ = selectedPSEMonitorProfileName;
            RaisePropertyChanged("SelectedPSEMonitorProfileName");
        }

        /// <summary>
        /// PSE reference-button flag, mirrored like the others.
        /// </summary>
        public bool IsPSEReferenceButtonEnabled {
            get { return isPSEReferenceButtonEnabled_; }
            set {
                if (!object.Equals(isPSEReferenceButtonEnabled_, value)) {
                    IsPSEReferenceButtonEnabledChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsPSEReferenceButtonEnabled = value;
                }
            }
        }
        public void IsPSEReferenceButtonEnabledChanged(bool isPSEReferenceButtonEnabled) {
            isPSEReferenceButtonEnabled_ = isPSEReferenceButtonEnabled;
            RaisePropertyChanged("IsPSEReferenceButtonEnabled");
        }

        /// <summary>
        /// PSLR choice list, replaced by reference.
        /// </summary>
        public ObservableCollection<string> PSLRColorMatchings {
            get { return pSLRColorMatchings_; }
            set {
                if (!object.Equals(pSLRColorMatchings_, value)) {
                    PSLRColorMatchingsChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.PSLRColorMatchings = value;
                }
            }
        }
        public void PSLRColorMatchingsChanged(ObservableCollection<string> pSLRColorMatchings) {
            pSLRColorMatchings_ = pSLRColorMatchings;
            RaisePropertyChanged("PSLRColorMatchings");
        }

        /// <summary>
        /// PSLR index; no bounds check is made against PSLRColorMatchings.
        /// </summary>
        public int CurrentMatchingTypeIndexPSLR {
            get { return currentMatchingTypeIndexPSLR_; }
            set {
                if (!object.Equals(currentMatchingTypeIndexPSLR_, value)) {
                    CurrentMatchingTypeIndexPSLRChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.CurrentMatchingTypeIndexPSLR = value;
                }
            }
        }
        public void CurrentMatchingTypeIndexPSLRChanged(int currentMatchingTypeIndexPSLR) {
            currentMatchingTypeIndexPSLR_ = currentMatchingTypeIndexPSLR;
            RaisePropertyChanged("CurrentMatchingTypeIndexPSLR");
        }

        /// <summary>
        /// PSLR profile name, compared by string value.
        /// </summary>
        public string SelectedPSLRMonitorProfileName {
            get { return selectedPSLRMonitorProfileName_; }
            set {
                if (!object.Equals(selectedPSLRMonitorProfileName_, value)) {
                    SelectedPSLRMonitorProfileNameChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.SelectedPSLRMonitorProfileName = value;
                }
            }
        }
        public void SelectedPSLRMonitorProfileNameChanged(string selectedPSLRMonitorProfileName) {
            selectedPSLRMonitorProfileName_ = selectedPSLRMonitorProfileName;
            RaisePropertyChanged("SelectedPSLRMonitorProfileName");
        }

        /// <summary>
        /// PSLR reference-button flag.
        /// </summary>
        public bool IsPSLRReferenceButtonEnabled {
            get { return isPSLRReferenceButtonEnabled_; }
            set {
                if (!object.Equals(isPSLRReferenceButtonEnabled_, value)) {
                    IsPSLRReferenceButtonEnabledChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsPSLRReferenceButtonEnabled = value;
                }
            }
        }
        public void IsPSLRReferenceButtonEnabledChanged(bool isPSLRReferenceButtonEnabled) {
            isPSLRReferenceButtonEnabled_ = isPSLRReferenceButtonEnabled;
            RaisePropertyChanged("IsPSLRReferenceButtonEnabled");
        }

        /// <summary>
        /// PPL choice list, the last of the five groups.
        /// </summary>
        public ObservableCollection<string> PPLColorMatchings {
            get { return pPLColorMatchings_; }
            set {
                if (!object.Equals(pPLColorMatchings_, value)) {
                    PPLColorMatchingsChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.PPLColorMatchings = value;
                }
            }
        }
        public void PPLColorMatchingsChanged(ObservableCollection<string> pPLColorMatchings) {
            pPLColorMatchings_ = pPLColorMatchings;
            RaisePropertyChanged("PPLColorMatchings");
        }

        /// <summary>
        /// PPL index, forwarded to the link on change.
        /// </summary>
        public int CurrentMatchingTypeIndexPPL {
            get { return currentMatchingTypeIndexPPL_; }
            set {
                if (!object.Equals(currentMatchingTypeIndexPPL_, value)) {
                    CurrentMatchingTypeIndexPPLChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.CurrentMatchingTypeIndexPPL = value;
                }
            }
        }
        public void CurrentMatchingTypeIndexPPLChanged(int currentMatchingTypeIndexPPL) {
            currentMatchingTypeIndexPPL_ = currentMatchingTypeIndexPPL;
            RaisePropertyChanged("CurrentMatchingTypeIndexPPL");
        }

        /// <summary>
        /// PPL profile name.
        /// </summary>
        public string SelectedPPLMonitorProfileName {
            get { return selectedPPLMonitorProfileName_; }
            set {
                if (!object.Equals(selectedPPLMonitorProfileName_, value)) {
                    SelectedPPLMonitorProfileNameChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.SelectedPPLMonitorProfileName = value;
                }
            }
        }
        public void SelectedPPLMonitorProfileNameChanged(string selectedPPLMonitorProfileName) {
            selectedPPLMonitorProfileName_ = selectedPPLMonitorProfileName;
            RaisePropertyChanged("SelectedPPLMonitorProfileName");
        }

        /// <summary>
        /// PPL reference-button flag.
        /// </summary>
        public bool IsPPLReferenceButtonEnabled {
            get { return isPPLReferenceButtonEnabled_; }
            set {
                if (!object.Equals(isPPLReferenceButtonEnabled_, value)) {
                    IsPPLReferenceButtonEnabledChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.IsPPLReferenceButtonEnabled = value;
                }
            }
        }
        public void IsPPLReferenceButtonEnabledChanged(bool isPPLReferenceButtonEnabled) {
            isPPLReferenceButtonEnabled_ = isPPLReferenceButtonEnabled;
            RaisePropertyChanged("IsPPLReferenceButtonEnabled");
        }

        /// <summary>
        /// Standalone flag with the usual setter path.
        /// </summary>
        public bool UseOnlyApplyPreview {
            get { return useOnlyApplyPreview_; }
            set {
                if (!object.Equals(useOnlyApplyPreview_, value)) {
                    UseOnlyApplyPreviewChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.UseOnlyApplyPreview = value;
                }
            }
        }
        public void UseOnlyApplyPreviewChanged(bool useOnlyApplyPreview) {
            useOnlyApplyPreview_ = useOnlyApplyPreview;
            RaisePropertyChanged("UseOnlyApplyPreview");
        }

        /// <summary>
        /// Standalone flag with the usual setter path. Nothing in this class links it to
        /// UseOnlyApplyPreview.
        /// </summary>
        public bool UseApplyPreviewThumbnail {
            get { return useApplyPreviewThumbnail_; }
            set {
                if (!object.Equals(useApplyPreviewThumbnail_, value)) {
                    UseApplyPreviewThumbnailChanged(value);
                    GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
                    if (link != null) link.UseApplyPreviewThumbnail = value;
                }
            }
        }
        public void UseApplyPreviewThumbnailChanged(bool useApplyPreviewThumbnail) {
            useApplyPreviewThumbnail_ = useApplyPreviewThumbnail;
            RaisePropertyChanged("UseApplyPreviewThumbnail");
        }

        /// <summary>
        /// Built once with the ?? assignment and then reused. The lambda passes the parameter
        /// through to ColorMatchingChangedExecute, which does not use it.
        /// </summary>
        public RelayCommand ColorMatchingChangedCommand {
            get { return colorMatchingChangedCommand_ ?? (colorMatchingChangedCommand_ = new RelayCommand(param => ColorMatchingChangedExecute(param))); }
        }

        /// <summary>
        /// Asks the link to react to a colour matching change. The command parameter is ignored,
        /// and the call does nothing if Link is null or of another type.
        /// </summary>
        protected void ColorMatchingChangedExecute(object param) {
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
            if (link != null) link.ColorMatchingChanged();
        }

        /// <summary>
        /// Lazily created like the other commands. Its parameter is the one that matters, because
        /// ShowReferenceDialogExecute reads it.
        /// </summary>
        public RelayCommand ShowReferenceDialogCommand {
            get { return showReferenceDialogCommand_ ?? (showReferenceDialogCommand_ = new RelayCommand(param => ShowReferenceDialogExecute(param))); }
        }

        /// <summary>
        /// Virtual, so a subclass can replace how the dialog is requested. The parameter is unboxed
        /// to int, so the command must be bound with a boxed int. A null or a value of any other
        /// type throws here and never reaches the link.
        /// </summary>
        protected virtual void ShowReferenceDialogExecute(object param) {
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
            if (link != null) link.ShowReferenceDialog((int)param);
        }

        /// <summary>
        /// Lazily created; the parameter is passed through and ignored.
        /// </summary>
        public RelayCommand SetDefaultOtherSettingCommand {
            get { return setDefaultOtherSettingCommand_ ?? (setDefaultOtherSettingCommand_ = new RelayCommand(param => SetDefaultOtherSettingExecute(param))); }
        }

        /// <summary>
        /// Asks the link to restore defaults. No field is updated here, so the view model shows the
        /// defaults only once the link reports them through the property callbacks.
        /// </summary>
        protected void SetDefaultOtherSettingExecute(object param) {
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = this.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink;
            if (link != null) link.SetDefaultOtherSetting();
        }
        #endregion

        /// <summary>
        /// Wraps the raw presentation-model pointer in a new link and hands it to Initialize.
        /// ConstructedCallback calls this with its callback data pointer.
        /// </summary>
        public OtherSettingsInfoViewModelBase(IntPtr presentationModel) {
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = new GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink(presentationModel);
            
            Initialize(link);
        }

        /// <summary>
        /// Link is set first, so setters and commands can forward to the link as soon as Initialize
        /// returns. The pointer from AllocCallbackData is stored on the link, and ViewModelFrom
        /// later reads it from link.CallbackData to find this instance.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link) {
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            
            // Values are copied straight into the fields, not through the setters. Construction
            // therefore raises no PropertyChanged and writes nothing back to the link.
            isShowPrintableArea_ = link.IsShowPrintableArea;
            isShowUsingHightDefinition_ = link.IsShowUsingHightDefinition;
            isReflectColorAdjustInPreview_ = link.IsReflectColorAdjustInPreview;
            isTargetOfCurrentImage_ = link.IsTargetOfCurrentImage;
            // Each collection field takes the reference the link getter returns at this moment, as
            // Languages does here.
            languages_ = link.Languages;
            currentLanguageIndex_ = link.CurrentLanguageIndex;
            dPPcolorMatchings_ = link.DPPcolorMatchings;
            currentMatchingTypeIndexDPP_ = link.CurrentMatchingTypeIndexDPP;
            selectedDPPMonitorProfileName_ = link.SelectedDPPMonitorProfileName;
            isDPPReferenceButtonEnabled_ = link.IsDPPReferenceButtonEnabled;
            pSColorMatchings_ = link.PSColorMatchings;
            currentMatchingTypeIndexPS_ = link.CurrentMatchingTypeIndexPS;
            selectedPSMonitorProfileName_ = link.SelectedPSMonitorProfileName;
            isPSReferenceButtonEnabled_ = link.IsPSReferenceButtonEnabled;
            pSEColorMatchings_ = link.PSEColorMatchings;
            currentMatchingTypeIndexPSE_ = link.CurrentMatchingTypeIndexPSE;
            selectedPSEMonitorProfileName_ = link.SelectedPSEMonitorProfileName;
            isPSEReferenceButtonEnabled_ = link.IsPSEReferenceButtonEnabled;
            pSLRColorMatchings_ = link.PSLRColorMatchings;
            currentMatchingTypeIndexPSLR_ = link.CurrentMatchingTypeIndexPSLR;
            selectedPSLRMonitorProfileName_ = link.SelectedPSLRMonitorProfileName;
            isPSLRReferenceButtonEnabled_ = link.IsPSLRReferenceButtonEnabled;
            pPLColorMatchings_ = link.PPLColorMatchings;
            currentMatchingTypeIndexPPL_ = link.CurrentMatchingTypeIndexPPL;
            selectedPPLMonitorProfileName_ = link.SelectedPPLMonitorProfileName;
            isPPLReferenceButtonEnabled_ = link.IsPPLReferenceButtonEnabled;
            useOnlyApplyPreview_ = link.UseOnlyApplyPreview;
            useApplyPreviewThumbnail_ = link.UseApplyPreviewThumbnail;
        }

        /// <summary>
        /// The managed branch runs only when disposing is true. FreeCallbackData runs on the first
        /// call in either case, and base.Dispose is reached on every call, repeated ones included.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (isDisposed_ == false) {
                if (disposing) {
                    // Release managed objects.
                    if (colorMatchingChangedCommand_ != null) {
                        // Each command is disposed and its field nulled. A later read of the
                        // command property would build a fresh one.
                        colorMatchingChangedCommand_.Dispose();
                        colorMatchingChangedCommand_ = null;
                    }
                    if (showReferenceDialogCommand_ != null) {
                        showReferenceDialogCommand_.Dispose();
                        showReferenceDialogCommand_ = null;
                    }
                    if (setDefaultOtherSettingCommand_ != null) {
                        setDefaultOtherSettingCommand_.Dispose();
                        setDefaultOtherSettingCommand_ = null;
                    }

                    // selfPointer_ is cleared together with Link. With Link null, every later
                    // setter and command Execute skips the link, because their as-casts return
                    // null.
                    selfPointer_ = null;
                    Link = null;
                }
                // Release unmanaged objects.
                FreeCallbackData();
                // Set only after FreeCallbackData returns. If that call throws, a later Dispose
                // repeats the release steps.
                isDisposed_ = true;
            }
            // Call Base Class Implementation.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Finds the view model registered for a link through its callback data. A null link gives
        /// null, as does a registered object that is not an OtherSettingsInfoViewModel.
        /// </summary>
        public static OtherSettingsInfoViewModel ViewModelFrom(GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link) {
            if (link == null) return null;

            object viewModel = ObjectViewModel.ViewModelFrom(link.CallbackData);
            return viewModel as OtherSettingsInfoViewModel;
        }

        /// <summary>
        /// Null or empty input gives a fresh empty collection. Links with no matching view model
        /// are dropped, so the result can be shorter than the input. For example, three links of
        /// which one is unregistered give two view models, in input order.
        /// </summary>
        public static ObservableCollection<OtherSettingsInfoViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink> links) {
            if (links == null || links.Count == 0) return new ObservableCollection<OtherSettingsInfoViewModel>();

            ObservableCollection<OtherSettingsInfoViewModel> viewModels = new ObservableCollection<OtherSettingsInfoViewModel>();
            foreach (GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link in links) {
                OtherSettingsInfoViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) viewModels.Add(viewModel);
            }
            return viewModels;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, null or empty input gives null, not an empty collection. Every
        /// view model yields one entry, in order. An entry is null where that view model's Link was
        /// cleared by Dispose or holds another type.
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink> LinksFrom(ObservableCollection<OtherSettingsInfoViewModel> viewModels) {
            if (viewModels == null || viewModels.Count == 0) return null;
            
            ObservableCollection<GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink>();
            foreach (OtherSettingsInfoViewModel viewModel in viewModels)
                links.Add(viewModel.Link as GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink);
            return links;
        }

        /// <summary>
        /// Registers thirty static handlers with the link type: two for construction and
        /// destruction, then one per bound property, in field order. The handlers are static and
        /// shared by all links, and the data argument tells each handler which view model to
        /// update. Until this runs, ConstructedCallback creates no view model and no link-side
        /// change reaches an instance.
        /// </summary>
        public static void InstallDelegates() {
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsShowPrintableAreaChangedDelegate(IsShowPrintableAreaChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsShowUsingHightDefinitionChangedDelegate(IsShowUsingHightDefinitionChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsReflectColorAdjustInPreviewChangedDelegate(IsReflectColorAdjustInPreviewChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsTargetOfCurrentImageChangedDelegate(IsTargetOfCurrentImageChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallLanguagesChangedDelegate(LanguagesChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallCurrentLanguageIndexChangedDelegate(CurrentLanguageIndexChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallDPPcolorMatchingsChangedDelegate(DPPcolorMatchingsChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallCurrentMatchingTypeIndexDPPChangedDelegate(CurrentMatchingTypeIndexDPPChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallSelectedDPPMonitorProfileNameChangedDelegate(SelectedDPPMonitorProfileNameChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsDPPReferenceButtonEnabledChangedDelegate(IsDPPReferenceButtonEnabledChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallPSColorMatchingsChangedDelegate(PSColorMatchingsChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallCurrentMatchingTypeIndexPSChangedDelegate(CurrentMatchingTypeIndexPSChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallSelectedPSMonitorProfileNameChangedDelegate(SelectedPSMonitorProfileNameChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsPSReferenceButtonEnabledChangedDelegate(IsPSReferenceButtonEnabledChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallPSEColorMatchingsChangedDelegate(PSEColorMatchingsChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallCurrentMatchingTypeIndexPSEChangedDelegate(CurrentMatchingTypeIndexPSEChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallSelectedPSEMonitorProfileNameChangedDelegate(SelectedPSEMonitorProfileNameChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsPSEReferenceButtonEnabledChangedDelegate(IsPSEReferenceButtonEnabledChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallPSLRColorMatchingsChangedDelegate(PSLRColorMatchingsChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallCurrentMatchingTypeIndexPSLRChangedDelegate(CurrentMatchingTypeIndexPSLRChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallSelectedPSLRMonitorProfileNameChangedDelegate(SelectedPSLRMonitorProfileNameChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsPSLRReferenceButtonEnabledChangedDelegate(IsPSLRReferenceButtonEnabledChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallPPLColorMatchingsChangedDelegate(PPLColorMatchingsChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallCurrentMatchingTypeIndexPPLChangedDelegate(CurrentMatchingTypeIndexPPLChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallSelectedPPLMonitorProfileNameChangedDelegate(SelectedPPLMonitorProfileNameChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallIsPPLReferenceButtonEnabledChangedDelegate(IsPPLReferenceButtonEnabledChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallUseOnlyApplyPreviewChangedDelegate(UseOnlyApplyPreviewChangedCallback);
            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink.InstallUseApplyPreviewThumbnailChangedDelegate(UseApplyPreviewThumbnailChangedCallback);
        }

        /// <summary>
        /// Creates the concrete view model for a newly constructed link, passing data to the
        /// constructor as the presentation-model pointer. It then sets AcceptsGarbageCollection to
        /// false; DestructingCallback sets it back to true.
        /// </summary>
        private static void ConstructedCallback(IntPtr data) {
            OtherSettingsInfoViewModel viewModel = new OtherSettingsInfoViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }
        /// <summary>
        /// Reverses ConstructedCallback: it sets AcceptsGarbageCollection back to true and
        /// disposes, which frees the callback data and clears Link. Data that maps to no view model
        /// of this type is ignored.
        /// </summary>
        private static void DestructingCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }
        /// <summary>
        /// Pattern for every property callback below. The handler looks up the view model from
        /// data, re-reads the current value from its link and passes that value to the ...Changed
        /// method. The value comes from the link, not from data, and nothing is written back to the
        /// link, so no update loop forms.
        /// </summary>
        private static void IsShowPrintableAreaChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsShowPrintableAreaChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsShowPrintableArea);
            }
        }
        /// <summary>
        /// Same lookup, re-read and notify path, for the high-definition flag.
        /// </summary>
        private static void IsShowUsingHightDefinitionChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsShowUsingHightDefinitionChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsShowUsingHightDefinition);
            }
        }
        /// <summary>
        /// Same path for IsReflectColorAdjustInPreview.
        /// </summary>
        private static void IsReflectColorAdjustInPreviewChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsReflectColorAdjustInPreviewChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsReflectColorAdjustInPreview);
            }
        }
        /// <summary>
        /// Same path for IsTargetOfCurrentImage.
        /// </summary>
        private static void IsTargetOfCurrentImageChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsTargetOfCurrentImageChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsTargetOfCurrentImage);
            }
        }
        /// <summary>
        /// Takes the whole collection reference from the link and raises one PropertyChanged for
        /// Languages.
        /// </summary>
        private static void LanguagesChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.LanguagesChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).Languages);
            }
        }
        /// <summary>
        /// Re-reads the language index. It is not checked against the Languages reference the view
        /// model currently holds.
        /// </summary>
        private static void CurrentLanguageIndexChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.CurrentLanguageIndexChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).CurrentLanguageIndex);
            }
        }
        /// <summary>
        /// Replaces the DPP choice list reference; the DPP index is reported by its own callback.
        /// </summary>
        private static void DPPcolorMatchingsChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.DPPcolorMatchingsChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).DPPcolorMatchings);
            }
        }
        /// <summary>
        /// Re-reads the DPP index from the link.
        /// </summary>
        private static void CurrentMatchingTypeIndexDPPChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.CurrentMatchingTypeIndexDPPChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).CurrentMatchingTypeIndexDPP);
            }
        }
        /// <summary>
        /// Re-reads the DPP profile name, which may be null.
        /// </summary>
        private static void SelectedDPPMonitorProfileNameChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.SelectedDPPMonitorProfileNameChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).SelectedDPPMonitorProfileName);
            }
        }
        /// <summary>
        /// Re-reads the DPP reference-button flag.
        /// </summary>
        private static void IsDPPReferenceButtonEnabledChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsDPPReferenceButtonEnabledChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsDPPReferenceButtonEnabled);
            }
        }
        /// <summary>
        /// PS list callback, same shape as the DPP one.
        /// </summary>
        private static void PSColorMatchingsChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.PSColorMatchingsChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).PSColorMatchings);
            }
        }
        /// <summary>
        /// PS index callback.
        /// </summary>
        private static void CurrentMatchingTypeIndexPSChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.CurrentMatchingTypeIndexPSChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).CurrentMatchingTypeIndexPS);
            }
        }
        /// <summary>
        /// PS profile name callback.
        /// </summary>
        private static void SelectedPSMonitorProfileNameChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.SelectedPSMonitorProfileNameChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).SelectedPSMonitorProfileName);
            }
        }
        /// <summary>
        /// PS reference-button flag callback.
        /// </summary>
        private static void IsPSReferenceButtonEnabledChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsPSReferenceButtonEnabledChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsPSReferenceButtonEnabled);
            }
        }
        /// <summary>
        /// PSE list callback.
        /// </summary>
        private static void PSEColorMatchingsChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.PSEColorMatchingsChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).PSEColorMatchings);
            }
        }
        /// <summary>
        /// PSE index callback.
        /// </summary>
        private static void CurrentMatchingTypeIndexPSEChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.CurrentMatchingTypeIndexPSEChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).CurrentMatchingTypeIndexPSE);
            }
        }
        /// <summary>
        /// PSE profile name callback.
        /// </summary>
        private static void SelectedPSEMonitorProfileNameChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.SelectedPSEMonitorProfileNameChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).SelectedPSEMonitorProfileName);
            }
        }
        /// <summary>
        /// PSE reference-button flag callback.
        /// </summary>
        private static void IsPSEReferenceButtonEnabledChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsPSEReferenceButtonEnabledChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsPSEReferenceButtonEnabled);
            }
        }
        /// <summary>
        /// PSLR list callback.
        /// </summary>
        private static void PSLRColorMatchingsChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.PSLRColorMatchingsChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).PSLRColorMatchings);
            }
        }
        /// <summary>
        /// PSLR index callback.
        /// </summary>
        private static void CurrentMatchingTypeIndexPSLRChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.CurrentMatchingTypeIndexPSLRChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).CurrentMatchingTypeIndexPSLR);
            }
        }
        /// <summary>
        /// PSLR profile name callback.
        /// </summary>
        private static void SelectedPSLRMonitorProfileNameChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.SelectedPSLRMonitorProfileNameChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).SelectedPSLRMonitorProfileName);
            }
        }
        /// <summary>
        /// PSLR reference-button flag callback.
        /// </summary>
        private static void IsPSLRReferenceButtonEnabledChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsPSLRReferenceButtonEnabledChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsPSLRReferenceButtonEnabled);
            }
        }
        /// <summary>
        /// PPL list callback.
        /// </summary>
        private static void PPLColorMatchingsChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.PPLColorMatchingsChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).PPLColorMatchings);
            }
        }
        /// <summary>
        /// PPL index callback.
        /// </summary>
        private static void CurrentMatchingTypeIndexPPLChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.CurrentMatchingTypeIndexPPLChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).CurrentMatchingTypeIndexPPL);
            }
        }
        /// <summary>
        /// PPL profile name callback.
        /// </summary>
        private static void SelectedPPLMonitorProfileNameChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.SelectedPPLMonitorProfileNameChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).SelectedPPLMonitorProfileName);
            }
        }
        /// <summary>
        /// PPL reference-button flag callback.
        /// </summary>
        private static void IsPPLReferenceButtonEnabledChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.IsPPLReferenceButtonEnabledChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).IsPPLReferenceButtonEnabled);
            }
        }
        /// <summary>
        /// Re-reads UseOnlyApplyPreview from the link.
        /// </summary>
        private static void UseOnlyApplyPreviewChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.UseOnlyApplyPreviewChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).UseOnlyApplyPreview);
            }
        }
        /// <summary>
        /// Re-reads UseApplyPreviewThumbnail, the last handler that InstallDelegates registers.
        /// </summary>
        private static void UseApplyPreviewThumbnailChangedCallback(IntPtr data) {
            OtherSettingsInfoViewModelBase viewModel = ObjectViewModel.ViewModelFrom(data) as OtherSettingsInfoViewModelBase;
            if (viewModel != null) {
                viewModel.UseApplyPreviewThumbnailChanged(((GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)viewModel.Link).UseApplyPreviewThumbnail);
            }
        }
    }
}
