/*
 * Mirrors a color management settings area held by a presentation model behind a native pointer,
 * exposing it to WPF bindings as observable properties and commands. Each property has a backing
 * field, a public setter and a public XxxChanged method. The setter stores the value, raises
 * PropertyChanged and then writes it to the ColorManagementSettingsAreaPresentationModelLink. The
 * XxxChanged method only stores and notifies, and the static callbacks registered in
 * InstallDelegates use it to apply values read back from the link. Construction wraps the pointer
 * in a link, stores callback data on it and copies every current value into the fields. Dispose
 * releases the commands, drops the link and frees that callback data.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using TORVOVIK.View.Interactions.Commands;
using TORVOVIK.ViewModel.Windows;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Areas;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Areas
{
    /// <summary>
    /// Abstract base for ColorManagementSettingsAreaViewModel, the type that ConstructedCallback
    /// creates and that ViewModelFrom casts every resolved instance to.
    /// </summary>
    public abstract class ColorManagementSettingsAreaViewModelBase : ViewViewModel
    {
        // -----------------------
        //      プロパティ
        // ----------------------- 
        private bool isDisposed_ = false;
        
        /// <summary>
        /// Holds the current state; Initialize fills it from the link, and both the setter and
        /// IsExpandedChanged write it.
        /// </summary>
        private bool isExpanded_;
        public bool IsExpanded
        {
            get { return isExpanded_; }
            set
            {
                // For example, setting true while false stores true, raises
                // PropertyChanged("IsExpanded") and writes true to the link, while setting true
                // again does nothing at all, so repeated binding writes produce no link traffic.
                if (!Equals(isExpanded_, value))
                {
                    // The local field and notification are updated before the link is written, so
                    // bound views reflect the new value even when Link is null.
                    IsExpandedChanged(value);

                    // Link is assigned in Initialize and set to null in Dispose, so after disposal
                    // the cast yields null and the value stays local only.
                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsExpanded = value;
                    }
                }
            }
        }

        /// <summary>
        /// Skips the equality check and never touches the link, so it always raises
        /// PropertyChanged; IsExpandedChangedCallback uses it to apply a value that came from the
        /// link without writing it back.
        /// </summary>
        public void IsExpandedChanged(bool isExpanded)
        {
            isExpanded_ = isExpanded;
            RaisePropertyChanged("IsExpanded");
        }

        private ObservableCollection<ColorModeViewModel> colorModes_;
        public ObservableCollection<ColorModeViewModel> ColorModes
        {
            get { return colorModes_; }
            set
            {
                // ObservableCollection does not override Equals, so this compares references:
                // assigning a new collection with the same items counts as a change, while adding
                // or removing items in place never reaches this setter or the link.
                if (!Equals(colorModes_, value))
                {
                    ColorModesChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        // The link is given link objects rather than view models, so each element
                        // is mapped through ColorModeViewModel.LinksFrom before the assignment.
                        modelLink.ColorModes = ColorModeViewModel.LinksFrom(value);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the whole collection reference; bindings receive one PropertyChanged for
        /// ColorModes instead of per-item collection events.
        /// </summary>
        public void ColorModesChanged(ObservableCollection<ColorModeViewModel> colorModes)
        {
            colorModes_ = colorModes;
            RaisePropertyChanged("ColorModes");
        }

        private ColorModeViewModel currentColorMode_;
        public ColorModeViewModel CurrentColorMode
        {
            get { return currentColorMode_; }
            set
            {
                // Compared with object.Equals, so it is reference equality unless
                // ColorModeViewModel overrides Equals.
                if (!Equals(currentColorMode_, value))
                {
                    CurrentColorModeChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        // A null selection sends null to the link through the null-conditional;
                        // otherwise the selected mode's own Link is cast and sent.
                        modelLink.CurrentColorMode = (ColorModePresentationModelLink)value?.Link;
                    }
                }
            }
        }

        public void CurrentColorModeChanged(ColorModeViewModel currentColorMode)
        {
            currentColorMode_ = currentColorMode;
            RaisePropertyChanged("CurrentColorMode");
        }

        private ObservableCollection<ProfileDataViewModel> profiles_;
        public ObservableCollection<ProfileDataViewModel> Profiles
        {
            get { return profiles_; }
            set
            {
                if (!Equals(profiles_, value))
                {
                    // Same order as the other setters: the local field and notification first,
                    // then the link.
                    ProfilesChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        // The value is typed as ProfileDataViewModel collections, but the mapping
                        // to link objects goes through ProfileDataViewModelBase.LinksFrom.
                        modelLink.Profiles = ProfileDataViewModelBase.LinksFrom(value);
                    }
                }
            }
        }

        public void ProfilesChanged(ObservableCollection<ProfileDataViewModel> profiles)
        {
            profiles_ = profiles;
            RaisePropertyChanged("Profiles");
        }

        private int currentProfileIndex_;
        public int CurrentProfileIndex
        {
            get { return currentProfileIndex_; }
            set
            {
                // The int is boxed for object.Equals, which still compares values, so 2 and 2
                // count as equal; no range check against Profiles is made here.
                if (!Equals(currentProfileIndex_, value))
                {
                    CurrentProfileIndexChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        // The index is passed to the link unchanged; any clamping to the profile
                        // count is left to the code behind the link.
                        modelLink.CurrentProfileIndex = value;
                    }
                }
            }
        }

        public void CurrentProfileIndexChanged(int currentProfileIndex)
        {
            currentProfileIndex_ = currentProfileIndex;
            RaisePropertyChanged("CurrentProfileIndex");
        }

        private string currentProfileName_;
        public string CurrentProfileName
        {
            get { return currentProfileName_; }
            set
            {
                // string overrides Equals, so a different instance with the same text counts as no
                // change, and null equals null.
                if (!Equals(currentProfileName_, value))
                {
                    CurrentProfileNameChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.CurrentProfileName = value;
                    }
                }
            }
        }

        public void CurrentProfileNameChanged(string currentProfileName)
        {
            currentProfileName_ = currentProfileName;
            RaisePropertyChanged("CurrentProfileName");
        }

        private bool isProfileEnable_;
        public bool IsProfileEnable
        {
            get { return isProfileEnable_; }
            set
            {
                // Only a change of the flag reaches IsProfileEnableChanged and the link; an equal
                // write is dropped.
                if (!Equals(isProfileEnable_, value))
                {
                    IsProfileEnableChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsProfileEnable = value;
                    }
                }
            }
        }

        public void IsProfileEnableChanged(bool isProfileEnable)
        {
            isProfileEnable_ = isProfileEnable;
            RaisePropertyChanged("IsProfileEnable");
        }

        private ObservableCollection<int> matchingMethods_;
        public ObservableCollection<int> MatchingMethods
        {
            get { return matchingMethods_; }
            set
            {
                // Reference comparison, as for ColorModes, so in-place edits to the list are not
                // detected here.
                if (!Equals(matchingMethods_, value))
                {
                    MatchingMethodsChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        // Unlike ColorModes and Profiles, this collection of ints is passed to the
                        // link without any conversion.
                        modelLink.MatchingMethods = value;
                    }
                }
            }
        }

        /// <summary>
        /// Virtual, so a derived class can react to a new list; both the setter and
        /// MatchingMethodsChangedCallback reach the override.
        /// </summary>
        public virtual void MatchingMethodsChanged(ObservableCollection<int> matchingMethods)
        {
            matchingMethods_ = matchingMethods;
            RaisePropertyChanged("MatchingMethods");
        }

        private ObservableCollection<string> matchingMethodItems_;
        public ObservableCollection<string> MatchingMethodItems
        {
            get { return matchingMethodItems_; }
            set
            {
                if (!Equals(matchingMethodItems_, value))
                {
                    // Replacing the item texts does not reset CurrentMatchingMethodIndex; the two
                    // properties are set independently.
                    MatchingMethodItemsChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.MatchingMethodItems = value;
                    }
                }
            }
        }

        public void MatchingMethodItemsChanged(ObservableCollection<string> matchingMethodItems)
        {
            matchingMethodItems_ = matchingMethodItems;
            RaisePropertyChanged("MatchingMethodItems");
        }

        private int currentMatchingMethodIndex_;
        public int CurrentMatchingMethodIndex
        {
            get { return currentMatchingMethodIndex_; }
            set
            {
                // No range check is made against MatchingMethodItems; the index is stored and sent
                // to the link as given.
                if (!Equals(currentMatchingMethodIndex_, value))
                {
                    CurrentMatchingMethodIndexChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.CurrentMatchingMethodIndex = value;
                    }
                }
            }
        }

        public void CurrentMatchingMethodIndexChanged(int currentMatchingMethodIndex)
        {
            currentMatchingMethodIndex_ = currentMatchingMethodIndex;
            RaisePropertyChanged("CurrentMatchingMethodIndex");
        }

        private bool isMatchingMethodEnable_;
        public bool IsMatchingMethodEnable
        {
            get { return isMatchingMethodEnable_; }
            set
            {
                // Only an actual change is applied and forwarded.
                if (!Equals(isMatchingMethodEnable_, value))
                {
                    IsMatchingMethodEnableChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsMatchingMethodEnable = value;
                    }
                }
            }
        }

        public void IsMatchingMethodEnableChanged(bool isMatchingMethodEnable)
        {
            isMatchingMethodEnable_ = isMatchingMethodEnable;
            RaisePropertyChanged("IsMatchingMethodEnable");
        }

        private bool isUsingBlackPointCompensation_;
        public bool IsUsingBlackPointCompensation
        {
            get { return isUsingBlackPointCompensation_; }
            set
            {
                // Only an actual change of the compensation flag is stored, notified and written
                // to the link.
                if (!Equals(isUsingBlackPointCompensation_, value))
                {
                    IsUsingBlackPointCompensationChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsUsingBlackPointCompensation = value;
                    }
                }
            }
        }

        public void IsUsingBlackPointCompensationChanged(bool isUsingBlackPointCompensation)
        {
            isUsingBlackPointCompensation_ = isUsingBlackPointCompensation;
            RaisePropertyChanged("IsUsingBlackPointCompensation");
        }

        private bool isUsingBlackPointCompensationEnable_;
        public bool IsUsingBlackPointCompensationEnable
        {
            get { return isUsingBlackPointCompensationEnable_; }
            set
            {
                // Kept separate from IsUsingBlackPointCompensation; changing one never changes the
                // other in this class.
                if (!Equals(isUsingBlackPointCompensationEnable_, value))
                {
                    IsUsingBlackPointCompensationEnableChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsUsingBlackPointCompensationEnable = value;
                    }
                }
            }
        }

        public void IsUsingBlackPointCompensationEnableChanged(bool isUsingBlackPointCompensationEnable)
        {
            isUsingBlackPointCompensationEnable_ = isUsingBlackPointCompensationEnable;
            RaisePropertyChanged("IsUsingBlackPointCompensationEnable");
        }

        private int usingHRPStateID_;
        public int UsingHRPStateID
        {
            get { return usingHRPStateID_; }
            set
            {
                // The ID is an int compared by value, so writing the current ID again is ignored.
                if (!Equals(usingHRPStateID_, value))
                {
                    UsingHRPStateIDChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.UsingHRPStateID = value;
                    }
                }
            }
        }

        /// <summary>
        /// Virtual so a derived class can act on a new state ID; callbacks from the link also
        /// dispatch to the override.
        /// </summary>
        public virtual void UsingHRPStateIDChanged(int usingHRPStateID)
        {
            usingHRPStateID_ = usingHRPStateID;
            RaisePropertyChanged("UsingHRPStateID");
        }

        private bool isHRPEnable_;
        public bool IsHRPEnable
        {
            get { return isHRPEnable_; }
            set
            {
                if (!Equals(isHRPEnable_, value))
                {
                    IsHRPEnableChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsHRPEnable = value;
                    }
                }
            }
        }

        public void IsHRPEnableChanged(bool isHRPEnable)
        {
            isHRPEnable_ = isHRPEnable;
            RaisePropertyChanged("IsHRPEnable");
        }

        /// <summary>
        /// The field initializer runs before the constructor, so Collapsed only holds until
        /// Initialize overwrites it with the link's value.
        /// </summary>
        private Visibility isHRPVisibility_ = Visibility.Collapsed;
        public Visibility IsHRPVisibility
        {
            get { return isHRPVisibility_; }
            set
            {
                // Visibility is an enum, so object.Equals compares the boxed values.
                if (!Equals(isHRPVisibility_, value))
                {
                    IsHRPVisibilityChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsHRPVisibility = value;
                    }
                }
            }
        }

        public void IsHRPVisibilityChanged(Visibility isHRPVisibility)
        {
            isHRPVisibility_ = isHRPVisibility;
            RaisePropertyChanged("IsHRPVisibility");
        }

        /// <summary>
        /// Holds a view model that Initialize and CorrectionSettingWindowChangedCallback resolve
        /// from the link's own correction setting window link.
        /// </summary>
        private CorrectionSettingWindowViewModel correctionSettingWindow_;
        public CorrectionSettingWindowViewModel CorrectionSettingWindow
        {
            get { return correctionSettingWindow_; }
            set
            {
                if (!Equals(correctionSettingWindow_, value))
                {
                    CorrectionSettingWindowChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        // As with CurrentColorMode, null is forwarded as null and otherwise the
                        // window view model's Link is cast and sent.
                        modelLink.CorrectionSettingWindow = (CorrectionSettingWindowPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>
        /// Virtual, so derived classes can hook the window change; called from both the setter and
        /// CorrectionSettingWindowChangedCallback.
        /// </summary>
        public virtual void CorrectionSettingWindowChanged(CorrectionSettingWindowViewModel correctionSettingWindow)
        {
            correctionSettingWindow_ = correctionSettingWindow;
            RaisePropertyChanged("CorrectionSettingWindow");
        }

        private bool isHRPSettingEnable_;
        public bool IsHRPSettingEnable
        {
            get { return isHRPSettingEnable_; }
            set
            {
                // Only a change of the flag is stored, notified and forwarded.
                if (!Equals(isHRPSettingEnable_, value))
                {
                    IsHRPSettingEnableChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsHRPSettingEnable = value;
                    }
                }
            }
        }

        public void IsHRPSettingEnableChanged(bool isHRPSettingEnable)
        {
            isHRPSettingEnable_ = isHRPSettingEnable;
            RaisePropertyChanged("IsHRPSettingEnable");
        }


        /// <summary>
        /// Same Collapsed default as isHRPVisibility_, likewise replaced from the link in
        /// Initialize.
        /// </summary>
        private Visibility isHRPSettingVisibility_ = Visibility.Collapsed;
        public Visibility IsHRPSettingVisibility
        {
            get { return isHRPSettingVisibility_; }
            set
            {
                // Only a real change is stored, notified and forwarded to the link.
                if (!Equals(isHRPSettingVisibility_, value))
                {
                    IsHRPSettingVisibilityChanged(value);

                    ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
                    if (modelLink != null)
                    {
                        modelLink.IsHRPSettingVisibility = value;
                    }
                }
            }
        }

        public void IsHRPSettingVisibilityChanged(Visibility isHRPSettingVisibility)
        {
            isHRPSettingVisibility_ = isHRPSettingVisibility;
            RaisePropertyChanged("IsHRPSettingVisibility");
        }
        // ----------------------- 
        //    コマンド
        // ----------------------- 
        private RelayCommand colorModeSelectionChangedCommand_;
        /// <summary>
        /// Created on first read and cached, so every binding that reads the property gets the same
        /// command instance.
        /// </summary>
        public RelayCommand ColorModeSelectionChangedCommand
        {
            get
            {
                return colorModeSelectionChangedCommand_ ?? (colorModeSelectionChangedCommand_ = new RelayCommand(ColorModeSelectionChangedExecute));
            }
        }

        /// <summary>
        /// The parameter is ignored; the call is forwarded to the link and is a no-op once Dispose
        /// has cleared Link.
        /// </summary>
        protected virtual void ColorModeSelectionChangedExecute(object param)
        {
            ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
            if (modelLink != null)
            {
                modelLink.ColorModeSelectionChanged();
            }
        }

        private RelayCommand showHighlightCorrectionDialogCommand_;
        /// <summary>
        /// Lazily created and cached like the other commands; Dispose disposes and clears it.
        /// </summary>
        public RelayCommand ShowHighlightCorrectionDialogCommand
        {
            get
            {
                return showHighlightCorrectionDialogCommand_ ?? (showHighlightCorrectionDialogCommand_ = new RelayCommand(ShowHighlightCorrectionDialogExecute));
            }
        }

        /// <summary>
        /// Virtual, so a derived class can replace or extend the forwarding; param is unused.
        /// </summary>
        protected virtual void ShowHighlightCorrectionDialogExecute(object param)
        {
            ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
            if (modelLink != null)
            {
                modelLink.ShowHighlightCorrectionDialog();
            }
        }

        private RelayCommand changedCheckCommand_;
        /// <summary>
        /// Lazily created on first access and reused afterwards.
        /// </summary>
        public RelayCommand ChangedCheckCommand
        {
            get
            {
                return changedCheckCommand_ ?? (changedCheckCommand_ = new RelayCommand(ChangedCheckExecute));
            }
        }

        /// <summary>
        /// Not virtual, unlike the two Execute methods above; it only forwards to the link.
        /// </summary>
        protected void ChangedCheckExecute(object param)
        {
            ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
            if (modelLink != null)
            {
                modelLink.ChangedCheck();
            }
        }

        private RelayCommand openCorrectionSettingWindowCommand_;
        /// <summary>
        /// Lazily created on first access and reused afterwards.
        /// </summary>
        public RelayCommand OpenCorrectionSettingWindowCommand
        {
            get
            {
                return openCorrectionSettingWindowCommand_ ?? (openCorrectionSettingWindowCommand_ = new RelayCommand(OpenCorrectionSettingWindowExecute));
            }
        }

        /// <summary>
        /// Forwards the request to the link; nothing is opened from this class directly.
        /// </summary>
        protected void OpenCorrectionSettingWindowExecute(object param)
        {
            ColorManagementSettingsAreaPresentationModelLink modelLink = (ColorManagementSettingsAreaPresentationModelLink)Link;
            if (modelLink != null)
            {
                modelLink.OpenCorrectionSettingWindow();
            }
        }

        /// <summary>
        /// The pointer comes from ConstructedCallback when the instance is created from the link's
        /// side; the constructor wraps it in a new link and fills all state through Initialize.
        /// </summary>
        public ColorManagementSettingsAreaViewModelBase(IntPtr presentationModel)
        {
            ColorManagementSettingsAreaPresentationModelLink link = new ColorManagementSettingsAreaPresentationModelLink(presentationModel);
            Initialize(link);

        }

        /// <summary>
        /// 初期化関数。
        /// コンストラクタで行うと、派生クラスの初期化がされる前にこの処理が走るため、
        /// 派生クラスで仮想関数を呼ぶようにするコードが書けないので、別関数として用意。
        /// </summary>
        private void Initialize(ColorManagementSettingsAreaPresentationModelLink link)
        {
            // Link is set first and the callback data is stored on the link, so later callbacks
            // carrying that data resolve back to this instance. The fields below are then written
            // directly, bypassing the setters, so no PropertyChanged is raised and nothing is
            // written back to the link.
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            isExpanded_ = link.IsExpanded;
            // Collections and object references are converted from link form to view models
            // through their ViewModelsFrom and ViewModelFrom helpers; plain values are copied as
            // read.
            colorModes_ = ColorModeViewModel.ViewModelsFrom(link.ColorModes);
            currentColorMode_ = ColorModeViewModel.ViewModelFrom(link.CurrentColorMode);
            profiles_ = ProfileDataViewModelBase.ViewModelsFrom(link.Profiles);
            currentProfileIndex_ = link.CurrentProfileIndex;
            currentProfileName_ = link.CurrentProfileName;
            isProfileEnable_ = link.IsProfileEnable;
            matchingMethods_ = link.MatchingMethods;
            matchingMethodItems_ = link.MatchingMethodItems;
            currentMatchingMethodIndex_ = link.CurrentMatchingMethodIndex;
            isMatchingMethodEnable_ = link.IsMatchingMethodEnable;
            isUsingBlackPointCompensation_ = link.IsUsingBlackPointCompensation;
            isUsingBlackPointCompensationEnable_ = link.IsUsingBlackPointCompensationEnable;
            usingHRPStateID_ = link.UsingHRPStateID;
            isHRPEnable_ = link.IsHRPEnable;
            isHRPVisibility_ = link.IsHRPVisibility;
            // Resolved through CorrectionSettingWindowViewModelBase.ViewModelFrom, the same helper
            // CorrectionSettingWindowChangedCallback uses.
            correctionSettingWindow_ = CorrectionSettingWindowViewModelBase.ViewModelFrom(link.CorrectionSettingWindow);
            isHRPSettingEnable_ = link.IsHRPSettingEnable;
            isHRPSettingVisibility_ = link.IsHRPSettingVisibility;
        }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Managed references and commands are released only on the disposing path; the
                // callback data below is freed on both paths.
                if (disposing)
                {
                    // ---------------- マネージドリソースの解放処理を記述 ---------------- 
                    colorModes_ = null;
                    // Only the reference-typed state is cleared; the plain value fields keep their
                    // last values.
                    currentColorMode_ = null;
                    profiles_ = null;
                    correctionSettingWindow_ = null;
                    // Each command is disposed only if its getter ever created it, then nulled so
                    // it is not disposed twice.
                    if (colorModeSelectionChangedCommand_ != null)
                    {
                        colorModeSelectionChangedCommand_.Dispose();
                        colorModeSelectionChangedCommand_ = null;
                    }

                    if (showHighlightCorrectionDialogCommand_ != null)
                    {
                        showHighlightCorrectionDialogCommand_.Dispose();
                        showHighlightCorrectionDialogCommand_ = null;
                    }

                    if (changedCheckCommand_ != null)
                    {
                        changedCheckCommand_.Dispose();
                        changedCheckCommand_ = null;
                    }

                    if (openCorrectionSettingWindowCommand_ != null)
                    {
                        openCorrectionSettingWindowCommand_.Dispose();
                        openCorrectionSettingWindowCommand_ = null;
                    }

                    selfPointer_ = null;
                    // With Link null, later setter calls keep their values local and command
                    // executions do nothing.
                    Link = null;
                    // ------------------------------ ここまで ---------------------------- 
                }

                // Pairs with AllocCallbackData in Initialize and sits outside the disposing check,
                // so it also runs on the non-disposing path.
                FreeCallbackData();
                // Set after the release steps, so a second Dispose skips them but still reaches
                // base.Dispose.
                isDisposed_ = true;
            }
            // Called on every Dispose call, including repeats after isDisposed_ is set.
            base.Dispose(disposing);
        }

        // -----------------------
        //         導出
        // ----------------------- 
        public static ColorManagementSettingsAreaViewModel ViewModelFrom(ColorManagementSettingsAreaPresentationModelLink link)
        {
            // A null link maps to null; otherwise the instance is recovered from the link's
            // CallbackData and cast to the derived type.
            if (link == null)
            {
                return null;
            }
            return (ColorManagementSettingsAreaViewModel)ViewModelFrom(link.CallbackData);
        }

        public static ObservableCollection<ColorManagementSettingsAreaViewModel> ViewModelsFrom(ObservableCollection<ColorManagementSettingsAreaPresentationModelLink> links)
        {
            // Never returns null: a null or empty input gives a new empty collection.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<ColorManagementSettingsAreaViewModel>();
            }
            ObservableCollection<ColorManagementSettingsAreaViewModel> viewModels = new ObservableCollection<ColorManagementSettingsAreaViewModel>();
            foreach (ColorManagementSettingsAreaPresentationModelLink link in links)
            {
                // Links that resolve to null are skipped, so the result can be shorter than the
                // input; for example, three links of which one resolves to null give two view
                // models, in the same order.
                ColorManagementSettingsAreaViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        public static ObservableCollection<ColorManagementSettingsAreaPresentationModelLink> LinksFrom(ObservableCollection<ColorManagementSettingsAreaViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, a null or empty input returns null rather than an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            ObservableCollection<ColorManagementSettingsAreaPresentationModelLink> links = new ObservableCollection<ColorManagementSettingsAreaPresentationModelLink>();
            foreach (ColorManagementSettingsAreaViewModel viewModel in viewModels)
            {
                // Each element must be non-null, since its Link is read directly; the order of the
                // input is kept.
                links.Add((ColorManagementSettingsAreaPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        // -----------------------
        //      コールバック
        // ----------------------- 
        public static void InstallDelegates()
        {
            // Registers one static callback for construction, one for destruction and one for each
            // of the nineteen properties. The callbacks are static and shared by every instance,
            // and each one finds its target view model from the data pointer it receives.
            ColorManagementSettingsAreaPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsExpandedChangedDelegate(IsExpandedChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallColorModesChangedDelegate(ColorModesChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallCurrentColorModeChangedDelegate(CurrentColorModeChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallProfilesChangedDelegate(ProfilesChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallCurrentProfileIndexChangedDelegate(CurrentProfileIndexChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallCurrentProfileNameChangedDelegate(CurrentProfileNameChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsProfileEnableChangedDelegate(IsProfileEnableChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallMatchingMethodsChangedDelegate(MatchingMethodsChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallMatchingMethodItemsChangedDelegate(MatchingMethodItemsChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallCurrentMatchingMethodIndexChangedDelegate(CurrentMatchingMethodIndexChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsMatchingMethodEnableChangedDelegate(IsMatchingMethodEnableChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsUsingBlackPointCompensationChangedDelegate(IsUsingBlackPointCompensationChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsUsingBlackPointCompensationEnableChangedDelegate(IsUsingBlackPointCompensationEnableChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallUsingHRPStateIDChangedDelegate(UsingHRPStateIDChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsHRPEnableChangedDelegate(IsHRPEnableChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsHRPVisibilityChangedDelegate(IsHRPVisibilityChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallCorrectionSettingWindowChangedDelegate(CorrectionSettingWindowChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsHRPSettingEnableChangedDelegate(IsHRPSettingEnableChangedCallback);
            ColorManagementSettingsAreaPresentationModelLink.InstallIsHRPSettingVisibilityChangedDelegate(IsHRPSettingVisibilityChangedCallback);
        }

        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is not stored here; it becomes reachable through the callback data
            // its Initialize stores on the link.
            ColorManagementSettingsAreaViewModel viewModel = new ColorManagementSettingsAreaViewModel(data);
            // Set to false on creation and only set back to true in DestructingCallback, just
            // before Dispose.
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            // If the data resolves to no view model, the callback does nothing.
            ColorManagementSettingsAreaViewModelBase viewModel = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Re-enabled before Dispose, undoing the flag set in ConstructedCallback.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void IsExpandedChangedCallback(IntPtr data)
        {
            // Each change callback resolves its instance from the data pointer and is ignored when
            // none is found.
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Reads the fresh value from the link and applies it through IsExpandedChanged,
                // not the setter, so it is not written back to the link and PropertyChanged fires
                // even when the value is unchanged.
                viewModelBase.IsExpandedChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsExpanded);
            }
        }

        private static void ColorModesChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Rebuilds a new view model collection from the link on every notification, so
                // bindings see a replaced collection rather than item-level changes.
                viewModelBase.ColorModesChanged(ColorModeViewModel.ViewModelsFrom(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).ColorModes));
            }
        }

        private static void CurrentColorModeChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // A null current color mode on the link gives a null view model through
                // ViewModelFrom.
                viewModelBase.CurrentColorModeChanged(ColorModeViewModel.ViewModelFrom(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).CurrentColorMode));
            }
        }

        private static void ProfilesChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Builds a fresh profile collection from the link's profiles on each notification,
                // through ProfileDataViewModelBase.ViewModelsFrom.
                viewModelBase.ProfilesChanged(ProfileDataViewModelBase.ViewModelsFrom(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).Profiles));
            }
        }

        private static void CurrentProfileIndexChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // The index is taken from the link as is; Profiles is not consulted.
                viewModelBase.CurrentProfileIndexChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).CurrentProfileIndex);
            }
        }

        private static void CurrentProfileNameChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // The name read from the link is stored and notified without comparison.
                viewModelBase.CurrentProfileNameChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).CurrentProfileName);
            }
        }

        private static void IsProfileEnableChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Applies the link's flag through IsProfileEnableChanged, which always notifies.
                viewModelBase.IsProfileEnableChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsProfileEnable);
            }
        }

        private static void MatchingMethodsChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // MatchingMethodsChanged is virtual, so a derived override also runs for changes
                // that come from the link.
                viewModelBase.MatchingMethodsChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).MatchingMethods);
            }
        }

        private static void MatchingMethodItemsChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // The item texts are taken from the link without conversion, as in Initialize.
                viewModelBase.MatchingMethodItemsChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).MatchingMethodItems);
            }
        }

        private static void CurrentMatchingMethodIndexChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // The index is stored as read from the link, with no range check against
                // MatchingMethodItems.
                viewModelBase.CurrentMatchingMethodIndexChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).CurrentMatchingMethodIndex);
            }
        }

        private static void IsMatchingMethodEnableChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Applies the link's enable flag without writing it back.
                viewModelBase.IsMatchingMethodEnableChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsMatchingMethodEnable);
            }
        }

        private static void IsUsingBlackPointCompensationChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Applies the compensation flag read from the link through
                // IsUsingBlackPointCompensationChanged.
                viewModelBase.IsUsingBlackPointCompensationChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsUsingBlackPointCompensation);
            }
        }

        private static void IsUsingBlackPointCompensationEnableChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Applies the compensation enable flag read from the link.
                viewModelBase.IsUsingBlackPointCompensationEnableChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsUsingBlackPointCompensationEnable);
            }
        }

        private static void UsingHRPStateIDChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // UsingHRPStateIDChanged is virtual, so a derived override runs here as well as
                // from the setter.
                viewModelBase.UsingHRPStateIDChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).UsingHRPStateID);
            }
        }

        private static void IsHRPEnableChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Applies the link's enable flag through IsHRPEnableChanged.
                viewModelBase.IsHRPEnableChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsHRPEnable);
            }
        }

        private static void IsHRPVisibilityChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Applies the link's Visibility value through IsHRPVisibilityChanged.
                viewModelBase.IsHRPVisibilityChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsHRPVisibility);
            }
        }

        private static void CorrectionSettingWindowChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // The window view model is resolved from the link's window link and passed to the
                // virtual CorrectionSettingWindowChanged, which a derived class may override.
                viewModelBase.CorrectionSettingWindowChanged(CorrectionSettingWindowViewModelBase.ViewModelFrom(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).CorrectionSettingWindow));
            }
        }

        private static void IsHRPSettingEnableChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Applies the link's setting enable flag without writing it back.
                viewModelBase.IsHRPSettingEnableChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsHRPSettingEnable);
            }
        }
        private static void IsHRPSettingVisibilityChangedCallback(IntPtr data)
        {
            ColorManagementSettingsAreaViewModelBase viewModelBase = (ColorManagementSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModelBase != null)
            {
                // Applies the link's setting Visibility, the last of the per-property callbacks
                // registered in InstallDelegates.
                viewModelBase.IsHRPSettingVisibilityChanged(((ColorManagementSettingsAreaPresentationModelLink)viewModelBase.Link).IsHRPSettingVisibility);
            }
        }
    }
}
