/*
 * Mirrors a configuration presentation model, held behind a native pointer, as a bindable view
 * model. The constructor wraps the pointer in a ConfigurationInfoPresentationModelLink, attaches
 * callback data that maps the link back to this instance, and copies each value from the link into
 * a private field. Values flow in both directions. A property setter updates its field, raises
 * PropertyChanged and writes the value to the link. The static callbacks registered by
 * InstallDelegates read a changed value from the link and call the matching ...Changed method,
 * which only updates the field and notifies bindings. ConstructedCallback and DestructingCallback
 * create and dispose instances as presentation models come and go.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

using GALNENIA.ViewModel;

using TORVOVIK.View.Interactions.Commands;
using TORVOVIK.ViewModel.Windows;

namespace TORVOVIK.ViewModel
{
	#region ConfigurationInfoViewModelBase
	/// <summary>
	/// ConstructedCallback instantiates ConfigurationInfoViewModel, while the change callbacks cast
	/// what ViewModelFrom returns to this base to reach the ...Changed methods.
	/// </summary>
	public abstract class ConfigurationInfoViewModelBase : ViewViewModel
	{
		#region Constructors
		public ConfigurationInfoViewModelBase(IntPtr presentationModel)
		{
			var link = new ConfigurationInfoPresentationModelLink(presentationModel);
			// The link is built before Initialize so that Initialize can attach this instance to
			// it before reading any value from it.
			Initialize(link);
		}

		#region Initializing
		/// <summary>
		/// Fields are assigned directly instead of through the setters, so construction raises no
		/// PropertyChanged and writes nothing back to the link. Link and the callback data are set
		/// first; every later member that talks to the presentation model goes through Link.
		/// </summary>
		private void Initialize(ConfigurationInfoPresentationModelLink link)
		{
			Link = link;
			// The static ViewModelFrom overloads resolve this callback data back to the view
			// model, and that is how every change callback finds its target instance.
			link.CallbackData = AllocCallbackData(this, link);

			isPrintPageByPage_ = link.IsPrintPageByPage;
			isPrintUnits_ = link.IsPrintUnits;
			isPrintUnitsEnabled_ = link.IsPrintUnitsEnabled;
			marginBorderlessLevels_ = link.MarginBorderlessLevels;
			currentMarginBorderlessIndex_ = link.CurrentMarginBorderlessIndex;
			isPrintTopQuality_ = link.IsPrintTopQuality;
			useMilimeter_ = link.UseMilimeter;
			useInch_ = link.UseInch;
			outputMethodVisibility_ = link.OutputMethodVisibility;
			usePrint_ = link.UsePrint;
			useSaveBox_ = link.UseSaveBox;
			boxNumbers_ = link.BoxNumbers;
			currentBoxNumber_ = link.CurrentBoxNumber;
			selectionRangeBoxNumber_ = link.SelectionRangeBoxNumber;
			savedDataName_ = link.SavedDataName;
			maxLengthOfSaveDataName_ = link.MaxLengthOfSaveDataName;
			printAfterCompleteReception_ = link.PrintAfterCompleteReception;
			showAllConfirmDialogs_ = link.ShowAllConfirmDialogs;
			canChangeShowAllConfirmDialogs_ = link.CanChangeShowAllConfirmDialogs;
			// The link holds a progress-window link rather than a view model, so it is translated
			// through ProgressWindowViewModelBase.ViewModelFrom, as ProgressWindowChangedCallback
			// also does.
			progressWindow_ = ProgressWindowViewModelBase.ViewModelFrom(link.ProgressWindow);
			isPrintAfterCompleteReceptionEnabled_ = link.IsPrintAfterCompleteReceptionEnabled;
			isPrintOneWay_ = link.IsPrintOneWay;
			printOneWayVisibility_ = link.PrintOneWayVisibility;
		}
		#endregion

		#region Disposal
		/// <summary>
		/// The body runs once, guarded by isDisposed_. Managed references are released only when
		/// disposing is true. base.Dispose is called on every call, including repeated ones.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_) {
				if (disposing) {
					// Only the reference is dropped here; the progress window view model itself is
					// not disposed by this class.
					progressWindow_ = null;
					// Commands are created on the first read of their properties, so commands that
					// were never read are still null and are skipped.
					if (updatePaperInfoCommand_ != null) {
						updatePaperInfoCommand_.Dispose();
						updatePaperInfoCommand_ = null;
					}
					if (setDefaultConfigurationCommand_ != null) {
						setDefaultConfigurationCommand_.Dispose();
						setDefaultConfigurationCommand_ = null;
					}
					if (openProgressWindowCommand_ != null) {
						openProgressWindowCommand_.Dispose();
						openProgressWindowCommand_ = null;
					}
					selfPointer_ = null;
					// With Link null, the setters still update fields and raise PropertyChanged
					// but no longer reach the presentation model, and the command handlers do
					// nothing.
					Link = null;
				}
				// This call sits outside the disposing check, so the callback data is released
				// whether disposing is true or false.
				FreeCallbackData();
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// Set when the first Dispose call finishes its body; later calls skip straight to
		/// base.Dispose.
		/// </summary>
		bool isDisposed_;

		bool isPrintPageByPage_;
		/// <summary>
		/// Every writable property here follows this pattern. When Object.Equals reports the value
		/// unchanged, the setter does nothing. Otherwise it calls the ...Changed method to store
		/// the value and raise PropertyChanged, and only then writes to the link if one is still
		/// attached. Example: with the field false, setting true calls
		/// IsPrintPageByPageChanged(true), which raises "IsPrintPageByPage", then sets
		/// link.IsPrintPageByPage to true. Setting true again raises nothing and writes nothing.
		/// </summary>
		public bool IsPrintPageByPage {
			get { return isPrintPageByPage_; }
			set {
				if (!Object.Equals(isPrintPageByPage_, value)) {
					IsPrintPageByPageChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.IsPrintPageByPage = value;
				}
			}
		}
		/// <summary>
		/// This is the entry point for changes that start on the presentation model side.
		/// IsPrintPageByPageChangedCallback passes in the link's value, and the method updates the
		/// field and notifies bindings without writing back to the link, so the two sides do not
		/// echo each other. The setter reuses it before doing its own link write.
		/// </summary>
		public void IsPrintPageByPageChanged(bool isPrintPageByPage)
		{
			isPrintPageByPage_ = isPrintPageByPage;
			RaisePropertyChanged("IsPrintPageByPage");
		}
		
		bool isPrintUnits_;
		public bool IsPrintUnits {
			get { return isPrintUnits_; }
			set {
				if (!Object.Equals(isPrintUnits_, value)) {
					IsPrintUnitsChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.IsPrintUnits = value;
				}
			}
		}
		public void IsPrintUnitsChanged(bool isPrintUnits)
		{
			isPrintUnits_ = isPrintUnits;
			RaisePropertyChanged("IsPrintUnits");
		}
		
		bool isPrintUnitsEnabled_;
		/// <summary>
		/// This property has no setter. The value changes only through IsPrintUnitsEnabledChanged,
		/// which its callback invokes, so nothing here ever writes it to the link. The IsPrintUnits
		/// setter does not consult it.
		/// </summary>
		public bool IsPrintUnitsEnabled { get { return isPrintUnitsEnabled_; } }
		public void IsPrintUnitsEnabledChanged(bool isPrintUnitsEnabled)
		{
			isPrintUnitsEnabled_ = isPrintUnitsEnabled;
			RaisePropertyChanged("IsPrintUnitsEnabled");
		}
		
		ObservableCollection<string> marginBorderlessLevels_;
		/// <summary>
		/// Object.Equals compares two collections by reference. Assigning a different instance with
		/// the same items therefore still counts as a change, raises PropertyChanged and is written
		/// to the link. Edits made inside the current collection never pass through this setter.
		/// </summary>
		public ObservableCollection<string> MarginBorderlessLevels {
			get { return marginBorderlessLevels_; }
			set {
				if (!Object.Equals(marginBorderlessLevels_, value)) {
					MarginBorderlessLevelsChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.MarginBorderlessLevels = value;
				}
			}
		}
		public void MarginBorderlessLevelsChanged(ObservableCollection<string> marginBorderlessLevels)
		{
			marginBorderlessLevels_ = marginBorderlessLevels;
			RaisePropertyChanged("MarginBorderlessLevels");
		}
		
		int currentMarginBorderlessIndex_;
		/// <summary>
		/// The setter forwards any int to the link without comparing it against the number of items
		/// in MarginBorderlessLevels.
		/// </summary>
		public int CurrentMarginBorderlessIndex {
			get { return currentMarginBorderlessIndex_; }
			set {
				if (!Object.Equals(currentMarginBorderlessIndex_, value)) {
					CurrentMarginBorderlessIndexChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.CurrentMarginBorderlessIndex = value;
				}
			}
		}
		public void CurrentMarginBorderlessIndexChanged(int currentMarginBorderlessIndex)
		{
			currentMarginBorderlessIndex_ = currentMarginBorderlessIndex;
			RaisePropertyChanged("CurrentMarginBorderlessIndex");
		}
		
		bool isPrintTopQuality_;
		public bool IsPrintTopQuality {
			get { return isPrintTopQuality_; }
			set {
				if (!Object.Equals(isPrintTopQuality_, value)) {
					IsPrintTopQualityChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.IsPrintTopQuality = value;
				}
			}
		}
		public void IsPrintTopQualityChanged(bool isPrintTopQuality)
		{
			isPrintTopQuality_ = isPrintTopQuality;
			RaisePropertyChanged("IsPrintTopQuality");
		}
		
		bool useMilimeter_;
		/// <summary>
		/// UseMilimeter and UseInch are kept independently here. Setting one never changes the
		/// other in this class; a change to UseInch reaches this object only through its own setter
		/// or UseInchChangedCallback.
		/// </summary>
		public bool UseMilimeter {
			get { return useMilimeter_; }
			set {
				if (!Object.Equals(useMilimeter_, value)) {
					UseMilimeterChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.UseMilimeter = value;
				}
			}
		}
		public void UseMilimeterChanged(bool useMilimeter)
		{
			useMilimeter_ = useMilimeter;
			RaisePropertyChanged("UseMilimeter");
		}
		
		bool useInch_;
		public bool UseInch {
			get { return useInch_; }
			set {
				if (!Object.Equals(useInch_, value)) {
					UseInchChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.UseInch = value;
				}
			}
		}
		public void UseInchChanged(bool useInch)
		{
			useInch_ = useInch;
			RaisePropertyChanged("UseInch");
		}
		
		/// <summary>
		/// The Collapsed initializer holds only until Initialize, which the constructor runs,
		/// replaces it with the link's value.
		/// </summary>
		Visibility outputMethodVisibility_ = Visibility.Collapsed;
		public Visibility OutputMethodVisibility {
			get { return outputMethodVisibility_; }
			set {
				if (!Object.Equals(outputMethodVisibility_, value)) {
					OutputMethodVisibilityChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.OutputMethodVisibility = value;
				}
			}
		}
		public void OutputMethodVisibilityChanged(Visibility outputMethodVisibility)
		{
			outputMethodVisibility_ = outputMethodVisibility;
			RaisePropertyChanged("OutputMethodVisibility");
		}
		
		bool usePrint_;
		/// <summary>
		/// UsePrint and UseSaveBox are likewise separate flags. Neither setter touches the other
		/// field, OutputMethodVisibility or any box-related property.
		/// </summary>
		public bool UsePrint {
			get { return usePrint_; }
			set {
				if (!Object.Equals(usePrint_, value)) {
					UsePrintChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.UsePrint = value;
				}
			}
		}
		public void UsePrintChanged(bool usePrint)
		{
			usePrint_ = usePrint;
			RaisePropertyChanged("UsePrint");
		}
		
		bool useSaveBox_;
		public bool UseSaveBox {
			get { return useSaveBox_; }
			set {
				if (!Object.Equals(useSaveBox_, value)) {
					UseSaveBoxChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.UseSaveBox = value;
				}
			}
		}
		public void UseSaveBoxChanged(bool useSaveBox)
		{
			useSaveBox_ = useSaveBox;
			RaisePropertyChanged("UseSaveBox");
		}

		ObservableCollection<int> boxNumbers_;
		/// <summary>
		/// This property has no setter. The collection is replaced only by BoxNumbersChanged, which
		/// BoxNumbersChangedCallback calls with whatever the link's BoxNumbers returns.
		/// </summary>
		public ObservableCollection<int> BoxNumbers { get { return boxNumbers_; } }
		public void BoxNumbersChanged(ObservableCollection<int> boxNumbers)
		{
			boxNumbers_ = boxNumbers;
			RaisePropertyChanged("BoxNumbers");
		}
		
		int currentBoxNumber_;
		/// <summary>
		/// This setter is not checked against BoxNumbers; any int is stored and forwarded to the
		/// link.
		/// </summary>
		public int CurrentBoxNumber {
			get { return currentBoxNumber_; }
			set {
				if (!Object.Equals(currentBoxNumber_, value)) {
					CurrentBoxNumberChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.CurrentBoxNumber = value;
				}
			}
		}
		public void CurrentBoxNumberChanged(int currentBoxNumber)
		{
			currentBoxNumber_ = currentBoxNumber;
			RaisePropertyChanged("CurrentBoxNumber");
		}
		
		string selectionRangeBoxNumber_;
		/// <summary>
		/// Strings compare by value through Object.Equals, so assigning an equal string held in a
		/// different instance raises nothing and writes nothing to the link.
		/// </summary>
		public string SelectionRangeBoxNumber {
			get { return selectionRangeBoxNumber_; }
			set {
				if (!Object.Equals(selectionRangeBoxNumber_, value)) {
					SelectionRangeBoxNumberChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.SelectionRangeBoxNumber = value;
				}
			}
		}
		public void SelectionRangeBoxNumberChanged(string selectionRangeBoxNumber)
		{
			selectionRangeBoxNumber_ = selectionRangeBoxNumber;
			RaisePropertyChanged("SelectionRangeBoxNumber");
		}
		
		string savedDataName_;
		/// <summary>
		/// The setter passes the name to the link exactly as given; nothing here trims it or
		/// compares its length with MaxLengthOfSaveDataName.
		/// </summary>
		public string SavedDataName {
			get { return savedDataName_; }
			set {
				if (!Object.Equals(savedDataName_, value)) {
					SavedDataNameChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.SavedDataName = value;
				}
			}
		}
		public void SavedDataNameChanged(string savedDataName)
		{
			savedDataName_ = savedDataName;
			RaisePropertyChanged("SavedDataName");
		}
		
		byte maxLengthOfSaveDataName_;
		/// <summary>
		/// Stored as a byte, so the reported limit lies between 0 and 255. The value is read-only
		/// and changes only through MaxLengthOfSaveDataNameChangedCallback.
		/// </summary>
		public byte MaxLengthOfSaveDataName { get { return maxLengthOfSaveDataName_; } }
		public void MaxLengthOfSaveDataNameChanged(byte maxLengthOfSaveDataName)
		{
			maxLengthOfSaveDataName_ = maxLengthOfSaveDataName;
			RaisePropertyChanged("MaxLengthOfSaveDataName");
		}
		
		bool printAfterCompleteReception_;
		/// <summary>
		/// This setter does not consult IsPrintAfterCompleteReceptionEnabled; that flag is exposed
		/// separately and is updated only from the link.
		/// </summary>
		public bool PrintAfterCompleteReception {
			get { return printAfterCompleteReception_; }
			set {
				if (!Object.Equals(printAfterCompleteReception_, value)) {
					PrintAfterCompleteReceptionChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.PrintAfterCompleteReception = value;
				}
			}
		}
		public void PrintAfterCompleteReceptionChanged(bool printAfterCompleteReception)
		{
			printAfterCompleteReception_ = printAfterCompleteReception;
			RaisePropertyChanged("PrintAfterCompleteReception");
		}
		
		bool showAllConfirmDialogs_;
		/// <summary>
		/// The setter writes to the link without checking CanChangeShowAllConfirmDialogs.
		/// </summary>
		public bool ShowAllConfirmDialogs {
			get { return showAllConfirmDialogs_; }
			set {
				if (!Object.Equals(showAllConfirmDialogs_, value)) {
					ShowAllConfirmDialogsChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.ShowAllConfirmDialogs = value;
				}
			}
		}
		public void ShowAllConfirmDialogsChanged(bool showAllConfirmDialogs)
		{
			showAllConfirmDialogs_ = showAllConfirmDialogs;
			RaisePropertyChanged("ShowAllConfirmDialogs");
		}
		
		bool canChangeShowAllConfirmDialogs_;
		/// <summary>
		/// Read-only here; the value follows the link through
		/// CanChangeShowAllConfirmDialogsChangedCallback.
		/// </summary>
		public bool CanChangeShowAllConfirmDialogs { get { return canChangeShowAllConfirmDialogs_; } }
		public void CanChangeShowAllConfirmDialogsChanged(bool canChangeShowAllConfirmDialogs)
		{
			canChangeShowAllConfirmDialogs_ = canChangeShowAllConfirmDialogs;
			RaisePropertyChanged("CanChangeShowAllConfirmDialogs");
		}
		
		ProgressWindowViewModel progressWindow_;
		/// <summary>
		/// The setter compares view model references, then passes the view model's Link to the
		/// presentation model after casting it to the GALNENIA progress-window link type. Assigning
		/// null sends null to the link through the null-conditional operator instead of throwing.
		/// </summary>
		public ProgressWindowViewModel ProgressWindow {
			get { return progressWindow_; }
			set {
				if (!Object.Equals(progressWindow_, value)) {
					ProgressWindowChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.ProgressWindow = (GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink)value?.Link;
				}
			}
		}
		/// <summary>
		/// This is the only virtual ...Changed method, so a derived class can react to a new
		/// progress window. Both the setter and ProgressWindowChangedCallback go through it.
		/// </summary>
		public virtual void ProgressWindowChanged(ProgressWindowViewModel progressWindow)
		{
			progressWindow_ = progressWindow;
			RaisePropertyChanged("ProgressWindow");
		}
		
		bool isPrintAfterCompleteReceptionEnabled_;
		/// <summary>
		/// Read-only; it changes only when the link reports it through
		/// IsPrintAfterCompleteReceptionEnabledChangedCallback.
		/// </summary>
		public bool IsPrintAfterCompleteReceptionEnabled { get { return isPrintAfterCompleteReceptionEnabled_; } }
		public void IsPrintAfterCompleteReceptionEnabledChanged(bool isPrintAfterCompleteReceptionEnabled)
		{
			isPrintAfterCompleteReceptionEnabled_ = isPrintAfterCompleteReceptionEnabled;
			RaisePropertyChanged("IsPrintAfterCompleteReceptionEnabled");
		}
		
		bool isPrintOneWay_;
		public bool IsPrintOneWay {
			get { return isPrintOneWay_; }
			set {
				if (!Object.Equals(isPrintOneWay_, value)) {
					IsPrintOneWayChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.IsPrintOneWay = value;
				}
			}
		}
		public void IsPrintOneWayChanged(bool isPrintOneWay)
		{
			isPrintOneWay_ = isPrintOneWay;
			RaisePropertyChanged("IsPrintOneWay");
		}

		Visibility printOneWayVisibility_ = Visibility.Collapsed;
		/// <summary>
		/// IsPrintOneWay and PrintOneWayVisibility are set independently; changing the visibility
		/// does not alter the IsPrintOneWay value or block its setter.
		/// </summary>
		public Visibility PrintOneWayVisibility {
			get { return printOneWayVisibility_; }
			set {
				if (!Object.Equals(printOneWayVisibility_, value)) {
					PrintOneWayVisibilityChanged(value);

					var link = (ConfigurationInfoPresentationModelLink)Link;
					if (link != null)
						link.PrintOneWayVisibility = value;
				}
			}
		}
		public void PrintOneWayVisibilityChanged(Visibility printOneWayVisibility)
		{
			printOneWayVisibility_ = printOneWayVisibility;
			RaisePropertyChanged("PrintOneWayVisibility");
		}

		#region Commands
		RelayCommand updatePaperInfoCommand_;
		public RelayCommand UpdatePaperInfoCommand {
			// Created on first read and cached, so every binding shares one instance until Dispose
			// disposes it and clears the field.
			get { return updatePaperInfoCommand_ ?? (updatePaperInfoCommand_ = new RelayCommand(UpdatePaperInfoExecute)); }
		}
		/// <summary>
		/// Ignores the command parameter and forwards to the link. After Dispose has cleared Link,
		/// executing the command does nothing.
		/// </summary>
		protected void UpdatePaperInfoExecute(object param)
		{
			var link = (ConfigurationInfoPresentationModelLink)Link;
			if (link != null)
				link.UpdatePaperInfo();
		}
		
		RelayCommand setDefaultConfigurationCommand_;
		public RelayCommand SetDefaultConfigurationCommand {
			get { return setDefaultConfigurationCommand_ ?? (setDefaultConfigurationCommand_ = new RelayCommand(SetDefaultConfigurationExecute)); }
		}
		/// <summary>
		/// Like the other handlers, it asks the link to act. Any values that change as a result
		/// arrive only through the change callbacks, not from this method.
		/// </summary>
		protected void SetDefaultConfigurationExecute(object param)
		{
			var link = (ConfigurationInfoPresentationModelLink)Link;
			if (link != null)
				link.SetDefaultConfiguration();
		}
		
		RelayCommand openProgressWindowCommand_;
		public RelayCommand OpenProgressWindowCommand {
			get { return openProgressWindowCommand_ ?? (openProgressWindowCommand_ = new RelayCommand(OpenProgressWindowExecute)); }
		}
		/// <summary>
		/// Asks the link to open the window; the ProgressWindow property is not touched here.
		/// </summary>
		protected void OpenProgressWindowExecute(object param)
		{
			var link = (ConfigurationInfoPresentationModelLink)Link;
			if (link != null)
				link.OpenProgressWindow();
		}
		#endregion
		#endregion

		#region Static Methods
		/// <summary>
		/// Resolves the view model attached to a link through the callback data that Initialize
		/// stored. A null link yields null, and a null result also casts to null rather than
		/// throwing.
		/// </summary>
		public static ConfigurationInfoViewModel ViewModelFrom(ConfigurationInfoPresentationModelLink link)
		{
			return (ConfigurationInfoViewModel)(link != null ? ViewModelFrom(link.CallbackData) : null);
		}

		/// <summary>
		/// Never returns null: null or empty input gives a new empty collection. Links with no
		/// attached view model are left out, so the result can be shorter than the input. For
		/// example, three links where the middle one has no view model give a two-item collection
		/// in the original order.
		/// </summary>
		public static ObservableCollection<ConfigurationInfoViewModel> ViewModelsFrom(ObservableCollection<ConfigurationInfoPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
				return new ObservableCollection<ConfigurationInfoViewModel>();
			var result = new ObservableCollection<ConfigurationInfoViewModel>();
			foreach (var l in links) {
				var vm = ViewModelFrom(l);
				if (vm != null)
					result.Add(vm);
			}
			return result;
		}

		/// <summary>
		/// Unlike ViewModelsFrom, null or empty input returns null rather than an empty collection,
		/// so callers have to handle null. Each view model's Link is added in order as it stands,
		/// which is null for a view model that has already been disposed.
		/// </summary>
		public static ObservableCollection<ConfigurationInfoPresentationModelLink> LinksFrom(ObservableCollection<ConfigurationInfoViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
				return null;
			var result = new ObservableCollection<ConfigurationInfoPresentationModelLink>();
			foreach (var vm in viewModels) {
				result.Add((ConfigurationInfoPresentationModelLink)vm.Link);
			}
			return result;
		}
		#endregion

		#region Delegation
		/// <summary>
		/// Registers the constructed and destructing hooks plus one static callback per mirrored
		/// value with the link class. These private methods are referenced only here, so the
		/// presentation model can reach them only after this call.
		/// </summary>
		public static void InstallDelegates()
		{
			ConfigurationInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			ConfigurationInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			ConfigurationInfoPresentationModelLink.InstallIsPrintPageByPageChangedDelegate(IsPrintPageByPageChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallIsPrintUnitsChangedDelegate(IsPrintUnitsChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallIsPrintUnitsEnabledChangedDelegate(IsPrintUnitsEnabledChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallMarginBorderlessLevelsChangedDelegate(MarginBorderlessLevelsChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallCurrentMarginBorderlessIndexChangedDelegate(CurrentMarginBorderlessIndexChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallIsPrintTopQualityChangedDelegate(IsPrintTopQualityChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallUseMilimeterChangedDelegate(UseMilimeterChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallUseInchChangedDelegate(UseInchChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallOutputMethodVisibilityChangedDelegate(OutputMethodVisibilityChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallUsePrintChangedDelegate(UsePrintChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallUseSaveBoxChangedDelegate(UseSaveBoxChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallBoxNumbersChangedDelegate(BoxNumbersChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallCurrentBoxNumberChangedDelegate(CurrentBoxNumberChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallSelectionRangeBoxNumberChangedDelegate(SelectionRangeBoxNumberChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallSavedDataNameChangedDelegate(SavedDataNameChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallMaxLengthOfSaveDataNameChangedDelegate(MaxLengthOfSaveDataNameChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallPrintAfterCompleteReceptionChangedDelegate(PrintAfterCompleteReceptionChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallShowAllConfirmDialogsChangedDelegate(ShowAllConfirmDialogsChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallCanChangeShowAllConfirmDialogsChangedDelegate(CanChangeShowAllConfirmDialogsChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallProgressWindowChangedDelegate(ProgressWindowChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallIsPrintAfterCompleteReceptionEnabledChangedDelegate(IsPrintAfterCompleteReceptionEnabledChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallIsPrintOneWayChangedDelegate(IsPrintOneWayChangedCallback);
			ConfigurationInfoPresentationModelLink.InstallPrintOneWayVisibilityChangedDelegate(PrintOneWayVisibilityChangedCallback);
		}

		/// <summary>
		/// Unlike the other callbacks, this one receives the pointer used to construct the view
		/// model; the others resolve an existing view model from theirs. The new instance is not
		/// stored here, and later callbacks find it through the callback data its constructor
		/// attaches. AcceptsGarbageCollection stays false until DestructingCallback sets it back.
		/// </summary>
		private static void ConstructedCallback(IntPtr data)
		{
			var viewModel = new ConfigurationInfoViewModel(data);
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Pairs with ConstructedCallback: it sets AcceptsGarbageCollection back to true and then
		/// disposes, which frees the callback data. A pointer with no attached view model is
		/// ignored.
		/// </summary>
		private static void DestructingCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Each change callback has this shape: resolve the view model from the pointer, ignore the
		/// call if none is attached, then read the new value from the link and pass it to the
		/// ...Changed method. If a change made through a setter is reported back by the link,
		/// bindings see a second notification but the value is not written to the link again.
		/// </summary>
		private static void IsPrintPageByPageChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.IsPrintPageByPageChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).IsPrintPageByPage);
			}
		}
		
		private static void IsPrintUnitsChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.IsPrintUnitsChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).IsPrintUnits);
			}
		}
		
		private static void IsPrintUnitsEnabledChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.IsPrintUnitsEnabledChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).IsPrintUnitsEnabled);
			}
		}
		
		private static void MarginBorderlessLevelsChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.MarginBorderlessLevelsChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).MarginBorderlessLevels);
			}
		}
		
		private static void CurrentMarginBorderlessIndexChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.CurrentMarginBorderlessIndexChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).CurrentMarginBorderlessIndex);
			}
		}
		
		private static void IsPrintTopQualityChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.IsPrintTopQualityChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).IsPrintTopQuality);
			}
		}
		
		private static void UseMilimeterChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.UseMilimeterChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).UseMilimeter);
			}
		}
		
		private static void UseInchChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.UseInchChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).UseInch);
			}
		}
		
		private static void OutputMethodVisibilityChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.OutputMethodVisibilityChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).OutputMethodVisibility);
			}
		}
		
		private static void UsePrintChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.UsePrintChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).UsePrint);
			}
		}
		
		private static void UseSaveBoxChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.UseSaveBoxChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).UseSaveBox);
			}
		}
		
		/// <summary>
		/// Whatever collection the link's BoxNumbers returns becomes the collection that bindings
		/// see, replacing the previous reference.
		/// </summary>
		private static void BoxNumbersChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.BoxNumbersChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).BoxNumbers);
			}
		}
		
		private static void CurrentBoxNumberChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.CurrentBoxNumberChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).CurrentBoxNumber);
			}
		}
		
		private static void SelectionRangeBoxNumberChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.SelectionRangeBoxNumberChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).SelectionRangeBoxNumber);
			}
		}
		
		private static void SavedDataNameChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.SavedDataNameChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).SavedDataName);
			}
		}
		
		private static void MaxLengthOfSaveDataNameChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.MaxLengthOfSaveDataNameChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).MaxLengthOfSaveDataName);
			}
		}
		
		private static void PrintAfterCompleteReceptionChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.PrintAfterCompleteReceptionChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).PrintAfterCompleteReception);
			}
		}
		
		private static void ShowAllConfirmDialogsChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.ShowAllConfirmDialogsChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).ShowAllConfirmDialogs);
			}
		}
		
		private static void CanChangeShowAllConfirmDialogsChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.CanChangeShowAllConfirmDialogsChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).CanChangeShowAllConfirmDialogs);
			}
		}
		
		/// <summary>
		/// This is the only callback that converts its value. The link reports a progress-window
		/// link, which ProgressWindowViewModelBase.ViewModelFrom turns into the matching view model
		/// before ProgressWindowChanged stores it.
		/// </summary>
		private static void ProgressWindowChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.ProgressWindowChanged(ProgressWindowViewModelBase.ViewModelFrom(((ConfigurationInfoPresentationModelLink)viewModel.Link).ProgressWindow));
			}
		}
		
		private static void IsPrintAfterCompleteReceptionEnabledChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.IsPrintAfterCompleteReceptionEnabledChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).IsPrintAfterCompleteReceptionEnabled);
			}
		}
		
		private static void IsPrintOneWayChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.IsPrintOneWayChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).IsPrintOneWay);
			}
		}
		
		/// <summary>
		/// A new value mirrored from the link needs the same pieces seen for this one: a field copy
		/// in Initialize, a ...Changed method, a callback like this one, and its registration in
		/// InstallDelegates.
		/// </summary>
		private static void PrintOneWayVisibilityChangedCallback(IntPtr data)
		{
			var viewModel = (ConfigurationInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.PrintOneWayVisibilityChanged(((ConfigurationInfoPresentationModelLink)viewModel.Link).PrintOneWayVisibility);
			}
		}
		#endregion
	}
	#endregion
}
