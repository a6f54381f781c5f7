/*
 * Bridges view code to a galnenia.view_model.ConfigurationInfoPresentationModel. Every public
 * property reads or writes the matching model member when accessed, converting types where the
 * view needs them: int to WPF Visibility, lists to ObservableCollection copies, and a child model
 * to its link object. Three methods forward commands to the model. Each static Install method
 * keeps one CallbackDelegate in a static field and passes its unmanaged function pointer to the
 * matching Module1 call. The stored delegate belongs to the whole class rather than to one
 * instance, and stays reachable after its pointer goes to native code.
 */
using System;
using galnenia.view_model;
using System.Windows;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>
    /// The constructor's IntPtr goes to the base class, whose inherited helpers ModelAs, LinkOf and
    /// ModelOf are used by every property here. Apart from the static delegate fields, this class
    /// keeps no state of its own.
    /// </summary>
    public class ConfigurationInfoPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// Each of these static fields holds a delegate whose function pointer has been given to
        /// native code. Marshal.GetFunctionPointerForDelegate does not keep the delegate alive, so
        /// without a managed reference the garbage collector could reclaim it and a later call
        /// through the pointer would fail. All fields start null and are set only by their own
        /// Install method.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
		private static CallbackDelegate destructingDelegate_ = null;
		private static CallbackDelegate isPrintPageByPageChangedDelegate_ = null;
		private static CallbackDelegate isPrintUnitsChangedDelegate_ = null;
		private static CallbackDelegate isPrintUnitsEnabledChangedDelegate_ = null;
		private static CallbackDelegate marginBorderlessLevelsChangedDelegate_ = null;
		private static CallbackDelegate currentMarginBorderlessIndexChangedDelegate_ = null;
		private static CallbackDelegate isPrintTopQualityChangedDelegate_ = null;
		private static CallbackDelegate useMilimeterChangedDelegate_ = null;
		private static CallbackDelegate useInchChangedDelegate_ = null;
		private static CallbackDelegate outputMethodVisibilityChangedDelegate_ = null;
		private static CallbackDelegate usePrintChangedDelegate_ = null;
		private static CallbackDelegate useSaveBoxChangedDelegate_ = null;
		private static CallbackDelegate boxNumbersChangedDelegate_ = null;
		private static CallbackDelegate currentBoxNumberChangedDelegate_ = null;
		private static CallbackDelegate selectionRangeBoxNumberChangedDelegate_ = null;
		private static CallbackDelegate savedDataNameChangedDelegate_ = null;
		private static CallbackDelegate maxLengthOfSaveDataNameChangedDelegate_ = null;
		private static CallbackDelegate printAfterCompleteReceptionChangedDelegate_ = null;
		private static CallbackDelegate showAllConfirmDialogsChangedDelegate_ = null;
		private static CallbackDelegate canChangeShowAllConfirmDialogsChangedDelegate_ = null;
		private static CallbackDelegate progressWindowChangedDelegate_ = null;
		private static CallbackDelegate isPrintAfterCompleteReceptionEnabledChangedDelegate_ = null;
		private static CallbackDelegate isPrintOneWayChangedDelegate_ = null;
		private static CallbackDelegate printOneWayVisibilityChangedDelegate_ = null;

        /// <summary>
        /// Nothing else is initialised here, since every property fetches the model through the
        /// base class on each access.
        /// </summary>
        public ConfigurationInfoPresentationModelLink(System.IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// The field is assigned before the pointer is produced, so a managed reference remains
        /// once the method returns; unsafe is needed because ToPointer yields a void*. With a null
        /// argument the field is first set to null, then GetFunctionPointerForDelegate throws
        /// ArgumentNullException, so Module1 is not called.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallConstructedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallDestructingDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        /// <summary>
        /// Every Install method from here down repeats the same two steps for one change event,
        /// each with its own field and its own Module1 entry, so adding an event means adding a
        /// field, a method and a matching Module1 function together.
        /// </summary>
        public static unsafe void InstallIsPrintPageByPageChangedDelegate(CallbackDelegate @delegate)
        {
            isPrintPageByPageChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallIsPrintPageByPageChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsPrintUnitsChangedDelegate(CallbackDelegate @delegate)
        {
            isPrintUnitsChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallIsPrintUnitsChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsPrintUnitsEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isPrintUnitsEnabledChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallIsPrintUnitsEnabledChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallMarginBorderlessLevelsChangedDelegate(CallbackDelegate @delegate)
        {
            marginBorderlessLevelsChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallMarginBorderlessLevelsChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallCurrentMarginBorderlessIndexChangedDelegate(CallbackDelegate @delegate)
        {
            currentMarginBorderlessIndexChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallCurrentMarginBorderlessIndexChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsPrintTopQualityChangedDelegate(CallbackDelegate @delegate)
        {
            isPrintTopQualityChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallIsPrintTopQualityChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallUseMilimeterChangedDelegate(CallbackDelegate @delegate)
        {
            useMilimeterChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallUseMilimeterChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallUseInchChangedDelegate(CallbackDelegate @delegate)
        {
            useInchChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallUseInchChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallOutputMethodVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            outputMethodVisibilityChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallOutputMethodVisibilityChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallUsePrintChangedDelegate(CallbackDelegate @delegate)
        {
            usePrintChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallUsePrintChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallUseSaveBoxChangedDelegate(CallbackDelegate @delegate)
        {
            useSaveBoxChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallUseSaveBoxChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallBoxNumbersChangedDelegate(CallbackDelegate @delegate)
        {
            boxNumbersChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallBoxNumbersChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallCurrentBoxNumberChangedDelegate(CallbackDelegate @delegate)
        {
            currentBoxNumberChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallCurrentBoxNumberChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallSelectionRangeBoxNumberChangedDelegate(CallbackDelegate @delegate)
        {
            selectionRangeBoxNumberChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallSelectionRangeBoxNumberChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallSavedDataNameChangedDelegate(CallbackDelegate @delegate)
        {
            savedDataNameChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallSavedDataNameChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallMaxLengthOfSaveDataNameChangedDelegate(CallbackDelegate @delegate)
        {
            maxLengthOfSaveDataNameChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallMaxLengthOfSaveDataNameChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallPrintAfterCompleteReceptionChangedDelegate(CallbackDelegate @delegate)
        {
            printAfterCompleteReceptionChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallPrintAfterCompleteReceptionChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallShowAllConfirmDialogsChangedDelegate(CallbackDelegate @delegate)
        {
            showAllConfirmDialogsChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallShowAllConfirmDialogsChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallCanChangeShowAllConfirmDialogsChangedDelegate(CallbackDelegate @delegate)
        {
            canChangeShowAllConfirmDialogsChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallCanChangeShowAllConfirmDialogsChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallProgressWindowChangedDelegate(CallbackDelegate @delegate)
        {
            progressWindowChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallProgressWindowChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsPrintAfterCompleteReceptionEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isPrintAfterCompleteReceptionEnabledChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallIsPrintAfterCompleteReceptionEnabledChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsPrintOneWayChangedDelegate(CallbackDelegate @delegate)
        {
            isPrintOneWayChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallIsPrintOneWayChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        /// <summary>
        /// Calling any Install method a second time overwrites its field, so this class then keeps
        /// only the newer delegate and the earlier one can be collected.
        /// </summary>
        public static unsafe void InstallPrintOneWayVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            printOneWayVisibilityChangedDelegate_ = @delegate;
            Module1.ConfigurationInfoPresentationModelLink_InstallPrintOneWayVisibilityChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        /// <summary>
        /// Fetched through ModelAs on every use rather than stored, so each property below works on
        /// whatever model the base class returns at that moment; this view_model type is distinct
        /// from the link class, which lives in GALNENIA.ViewModel.
        /// </summary>
        private galnenia.view_model.ConfigurationInfoPresentationModel ConfigurationInfoModel
        {
            get { return ModelAs<galnenia.view_model.ConfigurationInfoPresentationModel>(); }
        }

        /// <summary>
        /// Reads and writes pass straight to the model, with no local copy, validation or change
        /// notification in this class.
        /// </summary>
        public bool IsPrintPageByPage
        {
            get { return ConfigurationInfoModel.IsPrintPageByPage; }
            set { ConfigurationInfoModel.IsPrintPageByPage = value; }
        }

        public bool IsPrintUnits
        {
            get { return ConfigurationInfoModel.IsPrintUnits; }
            set { ConfigurationInfoModel.IsPrintUnits = value; }
        }

        /// <summary>
        /// No setter: view code can read this flag, but this class offers no way to change it.
        /// </summary>
        public bool IsPrintUnitsEnabled
        {
            get { return ConfigurationInfoModel.IsPrintUnitsEnabled; }
        }

        /// <summary>
        /// The getter copies the model list into a new ObservableCollection on each read. Items
        /// added to or removed from the returned collection never reach the model, and two reads
        /// give two distinct collections; to change the levels, assign a collection through the
        /// setter. The setter stores an empty List for null and a ToList copy otherwise, so
        /// assigning null leaves the model with zero levels, and later edits to the assigned
        /// collection are not seen.
        /// </summary>
        public ObservableCollection<string> MarginBorderlessLevels
        {
            get { return new ObservableCollection<string>(ConfigurationInfoModel.MarginBorderlessLevels); }
            set { ConfigurationInfoModel.MarginBorderlessLevels = value == null ? new List<string>() : value.ToList(); }
        }

        /// <summary>
        /// No check against the length of MarginBorderlessLevels is made here; any int, including
        /// -1 or a value past the last level, is passed to the model as given.
        /// </summary>
        public int CurrentMarginBorderlessIndex
        {
            get { return ConfigurationInfoModel.CurrentMarginBorderlessIndex; }
            set { ConfigurationInfoModel.CurrentMarginBorderlessIndex = value; }
        }

        public bool IsPrintTopQuality
        {
            get { return ConfigurationInfoModel.IsPrintTopQuality; }
            set { ConfigurationInfoModel.IsPrintTopQuality = value; }
        }

        /// <summary>
        /// UseMilimeter and UseInch are separate flags; setting one here does not clear the other,
        /// so this class itself does not keep them exclusive.
        /// </summary>
        public bool UseMilimeter
        {
            get { return ConfigurationInfoModel.UseMilimeter; }
            set { ConfigurationInfoModel.UseMilimeter = value; }
        }

        public bool UseInch
        {
            get { return ConfigurationInfoModel.UseInch; }
            set { ConfigurationInfoModel.UseInch = value; }
        }

        /// <summary>
        /// The model keeps visibility as an int, and the casts map by value to WPF Visibility: 0 is
        /// Visible, 1 Hidden, 2 Collapsed, so setting Collapsed stores 2. Neither cast checks the
        /// range, so an int such as 5 reads back as an unnamed Visibility value.
        /// </summary>
        public Visibility OutputMethodVisibility
        {
            get { return (Visibility)ConfigurationInfoModel.OutputMethodVisibility; }
            set { ConfigurationInfoModel.OutputMethodVisibility = (int)value; }
        }

        /// <summary>
        /// UsePrint and UseSaveBox are likewise independent flags, each written to the model on its
        /// own.
        /// </summary>
        public bool UsePrint
        {
            get { return ConfigurationInfoModel.UsePrint; }
            set { ConfigurationInfoModel.UsePrint = value; }
        }

        public bool UseSaveBox
        {
            get { return ConfigurationInfoModel.UseSaveBox; }
            set { ConfigurationInfoModel.UseSaveBox = value; }
        }

        /// <summary>
        /// Read-only and copied on each read like MarginBorderlessLevels; with no setter, this
        /// class cannot change the box numbers.
        /// </summary>
        public ObservableCollection<int> BoxNumbers
        {
            get { return new ObservableCollection<int>(ConfigurationInfoModel.BoxNumbers); }
        }

        /// <summary>
        /// Passed through as an int without checking that it is one of the values in BoxNumbers.
        /// </summary>
        public int CurrentBoxNumber
        {
            get { return ConfigurationInfoModel.CurrentBoxNumber; }
            set { ConfigurationInfoModel.CurrentBoxNumber = value; }
        }

        /// <summary>
        /// Kept as a string and passed through unparsed; this class does not relate it to
        /// BoxNumbers or CurrentBoxNumber.
        /// </summary>
        public string SelectionRangeBoxNumber
        {
            get { return ConfigurationInfoModel.SelectionRangeBoxNumber; }
            set { ConfigurationInfoModel.SelectionRangeBoxNumber = value; }
        }

        public string SavedDataName
        {
            get { return ConfigurationInfoModel.SavedDataName; }
            set { ConfigurationInfoModel.SavedDataName = value; }
        }

        /// <summary>
        /// A byte, so its value lies in 0 to 255. It has no setter, and nothing in this class
        /// checks SavedDataName against it.
        /// </summary>
        public byte MaxLengthOfSaveDataName
        {
            get { return ConfigurationInfoModel.MaxLengthOfSaveDataName; }
        }

        /// <summary>
        /// Written straight to the model; this setter does not consult its read-only companion
        /// IsPrintAfterCompleteReceptionEnabled.
        /// </summary>
        public bool PrintAfterCompleteReception
        {
            get { return ConfigurationInfoModel.PrintAfterCompleteReception; }
            set { ConfigurationInfoModel.PrintAfterCompleteReception = value; }
        }

        public bool ShowAllConfirmDialogs
        {
            get { return ConfigurationInfoModel.ShowAllConfirmDialogs; }
            set { ConfigurationInfoModel.ShowAllConfirmDialogs = value; }
        }

        /// <summary>
        /// Read-only; the ShowAllConfirmDialogs setter above does not check it before writing.
        /// </summary>
        public bool CanChangeShowAllConfirmDialogs
        {
            get { return ConfigurationInfoModel.CanChangeShowAllConfirmDialogs; }
        }

        /// <summary>
        /// The getter wraps the model's ProgressWindow in a link object through LinkOf, and the
        /// setter unwraps a link back to its model through ModelOf, so view code only handles link
        /// objects. The conversion runs again on every read.
        /// </summary>
        public Windows.ProgressWindowPresentationModelLink ProgressWindow
        {
            get { return LinkOf<Windows.ProgressWindowPresentationModelLink>(ConfigurationInfoModel.ProgressWindow); }
            set { ConfigurationInfoModel.ProgressWindow = ModelOf<ProgressWindowPresentationModel>(value); }
        }

        public bool IsPrintAfterCompleteReceptionEnabled
        {
            get { return ConfigurationInfoModel.IsPrintAfterCompleteReceptionEnabled; }
        }

        /// <summary>
        /// Written straight through; PrintOneWayVisibility below is a separate value and is not
        /// changed by this setter.
        /// </summary>
        public bool IsPrintOneWay
        {
            get { return ConfigurationInfoModel.IsPrintOneWay; }
            set { ConfigurationInfoModel.IsPrintOneWay = value; }
        }

        /// <summary>
        /// Same int-to-Visibility mapping as OutputMethodVisibility, with no range check.
        /// </summary>
        public Visibility PrintOneWayVisibility
        {
            get { return (Visibility)ConfigurationInfoModel.PrintOneWayVisibility; }
            set { ConfigurationInfoModel.PrintOneWayVisibility = (int)value; }
        }

        /// <summary>
        /// Forwards to the model with no arguments or result; because no property caches anything,
        /// values it updates show up on their next read.
        /// </summary>
        public void UpdatePaperInfo()
        {
            ConfigurationInfoModel.UpdatePaperInfo();
        }

        /// <summary>
        /// Same forwarding; properties read afterwards return whatever the model now holds, as this
        /// class keeps no copies.
        /// </summary>
        public void SetDefaultConfiguration()
        {
            ConfigurationInfoModel.SetDefaultConfiguration();
        }

        /// <summary>
        /// Forwards to the model; afterwards the ProgressWindow property returns a link built from
        /// the model's current value.
        /// </summary>
        public void OpenProgressWindow()
        {
            ConfigurationInfoModel.OpenProgressWindow();
        }
    }
}
