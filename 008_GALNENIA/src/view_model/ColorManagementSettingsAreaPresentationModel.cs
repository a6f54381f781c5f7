/*
 * Holds the color-management area of the settings: color mode, profile, matching method, black
 * point compensation and the highlight correction, HRP, with its setting window. Each setter hands
 * its field and its static callback slot to Set, and the twenty-one installers in NativeModule
 * fill those slots, which every instance shares. ColorModeSelectionChanged,
 * ShowHighlightCorrectionDialog and ChangedCheck pass straight to ChangeColorMode,
 * OpenCorrectionSettingWindow and ChangeHighlightCorrection. The correction setting window's model
 * is made, kept and ended by this area; the window's own cancel reaches back here through
 * CloseCorrectionSettingWindow.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.ColorManagementSettingsAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ColorManagementSettingsAreaPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Twenty-one static slots, one per kind of change; each is IntPtr.Zero until its installer
        /// runs.
        /// </summary>
        internal static IntPtr colorModesChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr correctionSettingWindowChangedCallback_;
        internal static IntPtr currentColorModeChangedCallback_;
        internal static IntPtr currentMatchingMethodIndexChangedCallback_;
        internal static IntPtr currentProfileIndexChangedCallback_;
        internal static IntPtr currentProfileNameChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isExpandedChangedCallback_;
        internal static IntPtr isHRPEnableChangedCallback_;
        internal static IntPtr isHRPSettingEnableChangedCallback_;
        internal static IntPtr isHRPSettingVisibilityChangedCallback_;
        internal static IntPtr isHRPVisibilityChangedCallback_;
        internal static IntPtr isMatchingMethodEnableChangedCallback_;
        internal static IntPtr isProfileEnableChangedCallback_;
        internal static IntPtr isUsingBlackPointCompensationChangedCallback_;
        internal static IntPtr isUsingBlackPointCompensationEnableChangedCallback_;
        internal static IntPtr matchingMethodItemsChangedCallback_;
        internal static IntPtr matchingMethodsChangedCallback_;
        internal static IntPtr profilesChangedCallback_;
        internal static IntPtr usingHRPStateIDChangedCallback_;

        private bool isExpanded_;
        /// <summary>
        /// The lists start empty, not null, so reading ColorModes, Profiles, MatchingMethods or
        /// MatchingMethodItems before any set gives zero entries.
        /// </summary>
        private List<ColorModePresentationModel> colorModes_ = new List<ColorModePresentationModel>();
        /// <summary>
        /// Null until set; nothing here picks an entry of ColorModes for it.
        /// </summary>
        private ColorModePresentationModel currentColorMode_;
        private List<ProfileDataPresentationModel> profiles_ = new List<ProfileDataPresentationModel>();
        /// <summary>
        /// Index into Profiles; it is 0 even while Profiles is empty, so 0 alone does not prove an
        /// entry exists.
        /// </summary>
        private int currentProfileIndex_;
        /// <summary>
        /// Kept apart from CurrentProfileIndex; setting either does not update the other here.
        /// </summary>
        private string currentProfileName_;
        private bool isProfileEnable_;
        /// <summary>
        /// An int list and a string list, each set on its own; nothing here keeps their lengths or
        /// order in step with CurrentMatchingMethodIndex.
        /// </summary>
        private List<int> matchingMethods_ = new List<int>();
        private List<string> matchingMethodItems_ = new List<string>();
        private int currentMatchingMethodIndex_;
        private bool isMatchingMethodEnable_;
        private bool isUsingBlackPointCompensation_;
        private bool isUsingBlackPointCompensationEnable_;
        /// <summary>
        /// 0 until set; ChangedCheck applies whatever this holds.
        /// </summary>
        private int usingHRPStateID_;
        private bool isHRPEnable_;
        /// <summary>
        /// 2, Collapsed, so the HRP controls take no space until a setter makes them visible; the
        /// setting's visibility below starts the same way.
        /// </summary>
        private int isHRPVisibility_ = 2;
        /// <summary>
        /// Null until OpenCorrectionSettingWindow runs, and null again after
        /// CloseCorrectionSettingWindow.
        /// </summary>
        private CorrectionSettingWindowPresentationModel correctionSettingWindow_;
        private bool isHRPSettingEnable_;
        private int isHRPSettingVisibility_ = 2;

        public bool IsExpanded
        {
            get { return isExpanded_; }
            // Like every setter here, it passes field, value and slot to Set and changes nothing
            // else.
            set { Set(ref isExpanded_, value, isExpandedChangedCallback_); }
        }

        public List<ColorModePresentationModel> ColorModes
        {
            get { return colorModes_; }
            set { Set(ref colorModes_, value, colorModesChangedCallback_); }
        }

        public ColorModePresentationModel CurrentColorMode
        {
            get { return currentColorMode_; }
            // This setter itself calls nothing but Set; ChangeColorMode runs only through
            // ColorModeSelectionChanged.
            set { Set(ref currentColorMode_, value, currentColorModeChangedCallback_); }
        }

        public List<ProfileDataPresentationModel> Profiles
        {
            get { return profiles_; }
            set { Set(ref profiles_, value, profilesChangedCallback_); }
        }

        public int CurrentProfileIndex
        {
            get { return currentProfileIndex_; }
            set { Set(ref currentProfileIndex_, value, currentProfileIndexChangedCallback_); }
        }

        public string CurrentProfileName
        {
            get { return currentProfileName_; }
            set { Set(ref currentProfileName_, value, currentProfileNameChangedCallback_); }
        }

        public bool IsProfileEnable
        {
            get { return isProfileEnable_; }
            set { Set(ref isProfileEnable_, value, isProfileEnableChangedCallback_); }
        }

        public List<int> MatchingMethods
        {
            get { return matchingMethods_; }
            set { Set(ref matchingMethods_, value, matchingMethodsChangedCallback_); }
        }

        public List<string> MatchingMethodItems
        {
            get { return matchingMethodItems_; }
            set { Set(ref matchingMethodItems_, value, matchingMethodItemsChangedCallback_); }
        }

        public int CurrentMatchingMethodIndex
        {
            get { return currentMatchingMethodIndex_; }
            set { Set(ref currentMatchingMethodIndex_, value, currentMatchingMethodIndexChangedCallback_); }
        }

        public bool IsMatchingMethodEnable
        {
            get { return isMatchingMethodEnable_; }
            set { Set(ref isMatchingMethodEnable_, value, isMatchingMethodEnableChangedCallback_); }
        }

        public bool IsUsingBlackPointCompensation
        {
            get { return isUsingBlackPointCompensation_; }
            set { Set(ref isUsingBlackPointCompensation_, value, isUsingBlackPointCompensationChangedCallback_); }
        }

        public bool IsUsingBlackPointCompensationEnable
        {
            get { return isUsingBlackPointCompensationEnable_; }
            set { Set(ref isUsingBlackPointCompensationEnable_, value, isUsingBlackPointCompensationEnableChangedCallback_); }
        }

        public int UsingHRPStateID
        {
            get { return usingHRPStateID_; }
            // Stored only through Set; ChangedCheck is what runs ChangeHighlightCorrection after
            // it changes.
            set { Set(ref usingHRPStateID_, value, usingHRPStateIDChangedCallback_); }
        }

        public bool IsHRPEnable
        {
            get { return isHRPEnable_; }
            set { Set(ref isHRPEnable_, value, isHRPEnableChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsHRPVisibility
        {
            get { return isHRPVisibility_; }
            set { Set(ref isHRPVisibility_, value, isHRPVisibilityChangedCallback_); }
        }

        public CorrectionSettingWindowPresentationModel CorrectionSettingWindow
        {
            get { return correctionSettingWindow_; }
            // Open and Close both assign through this property, so each new window and each
            // clearing goes through the correctionSettingWindowChanged slot.
            set { Set(ref correctionSettingWindow_, value, correctionSettingWindowChangedCallback_); }
        }

        public bool IsHRPSettingEnable
        {
            get { return isHRPSettingEnable_; }
            set { Set(ref isHRPSettingEnable_, value, isHRPSettingEnableChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsHRPSettingVisibility
        {
            get { return isHRPSettingVisibility_; }
            set { Set(ref isHRPSettingVisibility_, value, isHRPSettingVisibilityChangedCallback_); }
        }

        /// <summary>Applies the color mode just chosen (color or monochrome) to the target images; the panels follow it.</summary>
        public void ColorModeSelectionChanged()
        {
            ChangeColorMode();
        }

        /// <summary>Shows the highlight correction dialog (the correction setting window).</summary>
        public void ShowHighlightCorrectionDialog()
        {
            OpenCorrectionSettingWindow();
        }

        /// <summary>Applies the highlight correction's check box (<see cref="UsingHRPStateID"/>) to the target images.</summary>
        public void ChangedCheck()
        {
            ChangeHighlightCorrection();
        }

        /// <summary>
        /// Makes the correction setting window's model, announced through its Constructed callback,
        /// fills it, then hands it to CorrectionSettingWindow, whose view opens it modally. A second
        /// call while it is open does nothing.
        /// </summary>
        public void OpenCorrectionSettingWindow()
        {
            // The IsClosed check lets a new model replace one that reports itself closed, even
            // when CloseCorrectionSettingWindow never ran for it.
            if (correctionSettingWindow_ == null || correctionSettingWindow_.IsClosed)
            {
                // Filled by ShowSetting before it is assigned, so the property change carries a
                // window that already holds its contents.
                var window = Construct(new CorrectionSettingWindowPresentationModel());
                window.ShowSetting();
                CorrectionSettingWindow = window;
            }
        }

        /// <summary>Ends the correction setting window's model (its Destructing callback fires) and clears it.</summary>
        public void CloseCorrectionSettingWindow()
        {
            // Read once into a local, so the same model is ended and then cleared; with no window
            // the call does nothing.
            var correctionSettingWindow = correctionSettingWindow_;
            if (correctionSettingWindow != null)
            {
                // Destruct runs before the property is cleared, so the area still refers to the
                // model while it ends.
                correctionSettingWindow.Destruct();
                // Clearing through the property hands null and the window slot to Set.
                CorrectionSettingWindow = null;
            }
        }

        protected override IntPtr ConstructedSlot
        {
            // Returns the shared static slot, so a reinstall reaches areas already made.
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
    internal static partial class NativeModule
    {
        /// <summary>
        /// Each installer casts the native pointer to IntPtr and stores it; a later call replaces
        /// it for every area. This one feeds the ColorModes setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_ColorModesChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.colorModesChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds ConstructedSlot.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CorrectionSettingWindow setter, and through it both
        /// OpenCorrectionSettingWindow and CloseCorrectionSettingWindow.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_CorrectionSettingWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.correctionSettingWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentColorMode setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_CurrentColorModeChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.currentColorModeChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentMatchingMethodIndex setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_CurrentMatchingMethodIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.currentMatchingMethodIndexChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentProfileIndex setter, not the name setter below.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_CurrentProfileIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.currentProfileIndexChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentProfileName setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_CurrentProfileNameChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.currentProfileNameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds DestructingSlot.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsExpanded setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsExpandedChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isExpandedChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsHRPEnable setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsHRPEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isHRPEnableChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsHRPSettingEnable setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsHRPSettingEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isHRPSettingEnableChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsHRPSettingVisibility setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsHRPSettingVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isHRPSettingVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsHRPVisibility setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsHRPVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isHRPVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsMatchingMethodEnable setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsMatchingMethodEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isMatchingMethodEnableChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsProfileEnable setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsProfileEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isProfileEnableChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsUsingBlackPointCompensation setter, the check value itself.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsUsingBlackPointCompensationChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isUsingBlackPointCompensationChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsUsingBlackPointCompensationEnable setter, a separate slot from the one
        /// above.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_IsUsingBlackPointCompensationEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.isUsingBlackPointCompensationEnableChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MatchingMethodItems setter, the string list.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_MatchingMethodItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.matchingMethodItemsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MatchingMethods setter, the int list.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_MatchingMethodsChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.matchingMethodsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the Profiles setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_ProfilesChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.profilesChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the UsingHRPStateID setter.
        /// </summary>
        internal static unsafe void ColorManagementSettingsAreaPresentationModelLink__set_UsingHRPStateIDChangedDelegate(void* callback)
        {
            galnenia.view_model.ColorManagementSettingsAreaPresentationModel.usingHRPStateIDChangedCallback_ = (IntPtr)callback;
        }
    }
}
