/*
 * Holds the configuration settings: page-by-page and unit printing, the borderless margin level,
 * top quality, the length unit, the output method with its box number and saved data name, print
 * after reception, one-way printing, the confirm-dialog switch and the progress window. Each
 * setter hands its field and static slot to Set; the UsePrint setter also enables or disables the
 * two print-only options. The installers in Module1 fill the twenty-five slots, which every
 * instance shares. UpdatePaperInfo refreshes the margin levels here and, when a main window model
 * is found, its paper information too.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ConfigurationInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ConfigurationInfoPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Twenty-five static slots, each IntPtr.Zero until its installer runs.
        /// </summary>
        internal static IntPtr boxNumbersChangedCallback_;
        internal static IntPtr canChangeShowAllConfirmDialogsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentBoxNumberChangedCallback_;
        internal static IntPtr currentMarginBorderlessIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isPrintAfterCompleteReceptionEnabledChangedCallback_;
        internal static IntPtr isPrintOneWayChangedCallback_;
        internal static IntPtr isPrintPageByPageChangedCallback_;
        internal static IntPtr isPrintTopQualityChangedCallback_;
        internal static IntPtr isPrintUnitsChangedCallback_;
        internal static IntPtr isPrintUnitsEnabledChangedCallback_;
        internal static IntPtr marginBorderlessLevelsChangedCallback_;
        internal static IntPtr maxLengthOfSaveDataNameChangedCallback_;
        internal static IntPtr outputMethodVisibilityChangedCallback_;
        internal static IntPtr printAfterCompleteReceptionChangedCallback_;
        internal static IntPtr printOneWayVisibilityChangedCallback_;
        internal static IntPtr progressWindowChangedCallback_;
        internal static IntPtr savedDataNameChangedCallback_;
        internal static IntPtr selectionRangeBoxNumberChangedCallback_;
        internal static IntPtr showAllConfirmDialogsChangedCallback_;
        internal static IntPtr useInchChangedCallback_;
        internal static IntPtr useMilimeterChangedCallback_;
        internal static IntPtr usePrintChangedCallback_;
        internal static IntPtr useSaveBoxChangedCallback_;

        private bool isPrintPageByPage_;
        private bool isPrintUnits_;
        private bool isPrintUnitsEnabled_;
        /// <summary>
        /// Lists start empty, not null, so MarginBorderlessLevels and BoxNumbers give zero entries
        /// before any set.
        /// </summary>
        private List<string> marginBorderlessLevels_ = new List<string>();
        /// <summary>
        /// An index into MarginBorderlessLevels, 0 even while the list is empty.
        /// </summary>
        private int currentMarginBorderlessIndex_;
        private bool isPrintTopQuality_;
        /// <summary>
        /// useMilimeter_ and useInch_ are stored apart; nothing here clears one when the other is
        /// set, so both can be true or both false.
        /// </summary>
        private bool useMilimeter_;
        private bool useInch_;
        /// <summary>
        /// Starts at 2, Collapsed, as does printOneWayVisibility_ below.
        /// </summary>
        private int outputMethodVisibility_ = 2;
        /// <summary>
        /// usePrint_ and useSaveBox_ are likewise independent here; setting UseSaveBox changes
        /// neither UsePrint nor the options UsePrint enables.
        /// </summary>
        private bool usePrint_;
        private bool useSaveBox_;
        private List<int> boxNumbers_ = new List<int>();
        /// <summary>
        /// Holds a box number, not an index, and is 0 until set; nothing here checks it against
        /// BoxNumbers.
        /// </summary>
        private int currentBoxNumber_;
        /// <summary>
        /// A string set on its own; nothing here derives it from BoxNumbers or CurrentBoxNumber.
        /// </summary>
        private string selectionRangeBoxNumber_;
        private string savedDataName_;
        /// <summary>
        /// A byte, so the limit lies between 0 and 255; nothing here applies it to SavedDataName.
        /// </summary>
        private byte maxLengthOfSaveDataName_;
        private bool printAfterCompleteReception_;
        private bool showAllConfirmDialogs_;
        private bool canChangeShowAllConfirmDialogs_;
        /// <summary>
        /// Null until OpenProgressWindow runs.
        /// </summary>
        private ProgressWindowPresentationModel progressWindow_;
        private bool isPrintAfterCompleteReceptionEnabled_;
        private bool isPrintOneWay_;
        private int printOneWayVisibility_ = 2;

        public bool IsPrintPageByPage
        {
            get { return isPrintPageByPage_; }
            // Like most setters here, it passes field, value and slot to Set and changes nothing
            // else.
            set { Set(ref isPrintPageByPage_, value, isPrintPageByPageChangedCallback_); }
        }

        public bool IsPrintUnits
        {
            get { return isPrintUnits_; }
            set { Set(ref isPrintUnits_, value, isPrintUnitsChangedCallback_); }
        }

        public bool IsPrintUnitsEnabled
        {
            get { return isPrintUnitsEnabled_; }
            // Also set by the UsePrint setter, to the same value as UsePrint.
            set { Set(ref isPrintUnitsEnabled_, value, isPrintUnitsEnabledChangedCallback_); }
        }

        public List<string> MarginBorderlessLevels
        {
            get { return marginBorderlessLevels_; }
            set { Set(ref marginBorderlessLevels_, value, marginBorderlessLevelsChangedCallback_); }
        }

        public int CurrentMarginBorderlessIndex
        {
            get { return currentMarginBorderlessIndex_; }
            set { Set(ref currentMarginBorderlessIndex_, value, currentMarginBorderlessIndexChangedCallback_); }
        }

        public bool IsPrintTopQuality
        {
            get { return isPrintTopQuality_; }
            set { Set(ref isPrintTopQuality_, value, isPrintTopQualityChangedCallback_); }
        }

        public bool UseMilimeter
        {
            get { return useMilimeter_; }
            set { Set(ref useMilimeter_, value, useMilimeterChangedCallback_); }
        }

        public bool UseInch
        {
            get { return useInch_; }
            set { Set(ref useInch_, value, useInchChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int OutputMethodVisibility
        {
            get { return outputMethodVisibility_; }
            set { Set(ref outputMethodVisibility_, value, outputMethodVisibilityChangedCallback_); }
        }

        /// <summary>
        /// The output is a print (not a save to the box): the print's own options, collate and
        /// print after reception, are enabled with it.
        /// </summary>
        public bool UsePrint
        {
            get { return usePrint_; }
            set
            {
                // Set runs first, then both enabled flags take the new value through their own
                // setters and slots, whether or not Set took it. Setting UsePrint to false thus
                // turns off IsPrintUnitsEnabled and IsPrintAfterCompleteReceptionEnabled, and true
                // turns both on.
                Set(ref usePrint_, value, usePrintChangedCallback_);
                IsPrintUnitsEnabled = value;
                IsPrintAfterCompleteReceptionEnabled = value;
            }
        }

        public bool UseSaveBox
        {
            get { return useSaveBox_; }
            set { Set(ref useSaveBox_, value, useSaveBoxChangedCallback_); }
        }

        public List<int> BoxNumbers
        {
            get { return boxNumbers_; }
            set { Set(ref boxNumbers_, value, boxNumbersChangedCallback_); }
        }

        public int CurrentBoxNumber
        {
            get { return currentBoxNumber_; }
            set { Set(ref currentBoxNumber_, value, currentBoxNumberChangedCallback_); }
        }

        public string SelectionRangeBoxNumber
        {
            get { return selectionRangeBoxNumber_; }
            set { Set(ref selectionRangeBoxNumber_, value, selectionRangeBoxNumberChangedCallback_); }
        }

        public string SavedDataName
        {
            get { return savedDataName_; }
            set { Set(ref savedDataName_, value, savedDataNameChangedCallback_); }
        }

        public byte MaxLengthOfSaveDataName
        {
            get { return maxLengthOfSaveDataName_; }
            set { Set(ref maxLengthOfSaveDataName_, value, maxLengthOfSaveDataNameChangedCallback_); }
        }

        public bool PrintAfterCompleteReception
        {
            get { return printAfterCompleteReception_; }
            // The value is kept even while IsPrintAfterCompleteReceptionEnabled is false; this
            // setter does not check that flag.
            set { Set(ref printAfterCompleteReception_, value, printAfterCompleteReceptionChangedCallback_); }
        }

        public bool ShowAllConfirmDialogs
        {
            get { return showAllConfirmDialogs_; }
            set { Set(ref showAllConfirmDialogs_, value, showAllConfirmDialogsChangedCallback_); }
        }

        public bool CanChangeShowAllConfirmDialogs
        {
            get { return canChangeShowAllConfirmDialogs_; }
            set { Set(ref canChangeShowAllConfirmDialogs_, value, canChangeShowAllConfirmDialogsChangedCallback_); }
        }

        public ProgressWindowPresentationModel ProgressWindow
        {
            get { return progressWindow_; }
            // OpenProgressWindow assigns through this setter, so each new window goes through the
            // progressWindowChanged slot.
            set { Set(ref progressWindow_, value, progressWindowChangedCallback_); }
        }

        public bool IsPrintAfterCompleteReceptionEnabled
        {
            get { return isPrintAfterCompleteReceptionEnabled_; }
            // Also set by the UsePrint setter.
            set { Set(ref isPrintAfterCompleteReceptionEnabled_, value, isPrintAfterCompleteReceptionEnabledChangedCallback_); }
        }

        public bool IsPrintOneWay
        {
            get { return isPrintOneWay_; }
            set { Set(ref isPrintOneWay_, value, isPrintOneWayChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int PrintOneWayVisibility
        {
            get { return printOneWayVisibility_; }
            set { Set(ref printOneWayVisibility_, value, printOneWayVisibilityChangedCallback_); }
        }

        /// <summary>Reads the paper information again: the levels of a borderless print's margin, and the current printer's capabilities into the print settings.</summary>
        public void UpdatePaperInfo()
        {
            // Refreshes this area's margin levels first, whether or not a main window model is
            // found.
            ListMarginBorderlessLevels();
            // When Of gives null, only the margin levels above are refreshed.
            var main = MainWindowPresentationModel.Of(this);
            if (main != null)
            {
                main.UpdatePaperInfo();
            }
        }

        /// <summary>Puts the configuration back to its defaults (the window's OK keeps them).</summary>
        public void SetDefaultConfiguration()
        {
            SetDefaults();
        }

        /// <summary>
        /// Makes the progress window's model, announced through its Constructed callback and
        /// ProgressWindowChanged. A second call while it is open does nothing.
        /// </summary>
        public void OpenProgressWindow()
        {
            // The IsClosed check lets a new model replace one that reports itself closed.
            if (progressWindow_ == null || progressWindow_.IsClosed)
            {
                // Unlike the correction and pattern windows, nothing fills the progress model
                // before it is assigned.
                ProgressWindow = Construct(new ProgressWindowPresentationModel());
            }
        }

        protected override IntPtr ConstructedSlot
        {
            // Returns the shared static slot, so a reinstall reaches instances already made.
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
        /// Each installer casts the native pointer to IntPtr and stores it, replacing any earlier
        /// pointer for every instance. This one feeds ConstructedSlot.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds DestructingSlot.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsPrintPageByPage setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallIsPrintPageByPageChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintPageByPageChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsPrintUnits setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallIsPrintUnitsChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintUnitsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsPrintUnitsEnabled setter, which UsePrint also drives.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallIsPrintUnitsEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintUnitsEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MarginBorderlessLevels setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallMarginBorderlessLevelsChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.marginBorderlessLevelsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentMarginBorderlessIndex setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallCurrentMarginBorderlessIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.currentMarginBorderlessIndexChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsPrintTopQuality setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallIsPrintTopQualityChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintTopQualityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the UseMilimeter setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallUseMilimeterChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.useMilimeterChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the UseInch setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallUseInchChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.useInchChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the OutputMethodVisibility setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallOutputMethodVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.outputMethodVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the UsePrint setter; the two enabled flags it sets go through their own slots.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallUsePrintChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.usePrintChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the UseSaveBox setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallUseSaveBoxChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.useSaveBoxChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the BoxNumbers setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallBoxNumbersChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.boxNumbersChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentBoxNumber setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallCurrentBoxNumberChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.currentBoxNumberChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the SelectionRangeBoxNumber setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallSelectionRangeBoxNumberChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.selectionRangeBoxNumberChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the SavedDataName setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallSavedDataNameChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.savedDataNameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the MaxLengthOfSaveDataName setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallMaxLengthOfSaveDataNameChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.maxLengthOfSaveDataNameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the PrintAfterCompleteReception setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallPrintAfterCompleteReceptionChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.printAfterCompleteReceptionChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the ShowAllConfirmDialogs setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallShowAllConfirmDialogsChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.showAllConfirmDialogsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CanChangeShowAllConfirmDialogs setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallCanChangeShowAllConfirmDialogsChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.canChangeShowAllConfirmDialogsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the ProgressWindow setter, and through it OpenProgressWindow.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallProgressWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.progressWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsPrintAfterCompleteReceptionEnabled setter, which UsePrint also drives.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallIsPrintAfterCompleteReceptionEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintAfterCompleteReceptionEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsPrintOneWay setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallIsPrintOneWayChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.isPrintOneWayChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the PrintOneWayVisibility setter.
        /// </summary>
        internal static unsafe void ConfigurationInfoPresentationModelLink_InstallPrintOneWayVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ConfigurationInfoPresentationModel.printOneWayVisibilityChangedCallback_ = (IntPtr)callback;
        }
    }
}
