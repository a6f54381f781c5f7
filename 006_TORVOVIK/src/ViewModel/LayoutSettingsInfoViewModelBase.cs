/*
 * Keeps a cached copy of a native layout-settings presentation model's values and exposes them as
 * bindable properties. Each value moves both ways. A UI write goes through a setter: it updates
 * the cache, raises PropertyChanged, then copies the value to the link. A native change arrives
 * through a static callback: it finds the view model from the callback data, reads the link, and
 * calls the matching Changed method, which updates only the cache. The callbacks only fire after
 * InstallDelegates has registered them. Dispose frees the callback data that ties the native
 * object back to this instance.
 */
using System;
using GALNENIA.ViewModel;
using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// Abstract base whose concrete type is LayoutSettingsInfoViewModel. The static helpers and
	/// ConstructedCallback create and cast to that subclass.
	/// </summary>
	public abstract class LayoutSettingsInfoViewModelBase : ViewViewModel
	{
		#region Variables
		/// <summary>
		/// Guards Dispose so managed cleanup and FreeCallbackData run at most once, even when
		/// Dispose is entered repeatedly.
		/// </summary>
		private bool isDisposed_;
		private bool useSettingSlotSize_;
		private bool canSetSlotSizeSetting_;
		private bool isInscribe_;
		private bool isCircumscribe_;
		/// <summary>
		/// Holds view-model wrappers, while the link holds presentation-model links. Every transfer
		/// between the two goes through the PaperSizeDataViewModelBase conversion helpers.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<PaperSizeDataViewModel> paperSizeItems_;
		private PaperSizeDataViewModel selectedPaperSize_;
		private bool useLastSlotSize_;
		private string unit_;
		private string slotMargin_;
		/// <summary>
		/// The min, increment and max values have no setters. They change only when the native side
		/// calls MinSlotMarginChanged, IncrementConstantChanged or MaxSlotMarginChanged.
		/// </summary>
		private string minSlotMargin_;
		private string incrementConstant_;
		private int numberOfDecimals_;
		private string maxSlotMargin_;
		private bool isRegisteredLayoutApplyAllPages_;
		private bool isRegisteredLayoutAddNewPages_;
		private bool useLastLaunchSettingLaunchOtherApp_;
		private bool useSlotSizeSettingLaunchOtherApp_;
		#endregion // Variables

		#region Properties
		/// <summary>
		/// Every forwarding setter follows the same order: compare, update the cache and notify,
		/// then write to the link. Because of that order, the UI shows the new value even when Link
		/// is already null, for example after Dispose.
		/// </summary>
		public bool UseSettingSlotSize
		{
			get { return useSettingSlotSize_; }
			set
			{
				// object.Equals on the boxed bools compares values. Setting true when the value is
				// already true is a no-op: no notification and no write to the link.
				if (!object.Equals(useSettingSlotSize_, value))
				{
					UseSettingSlotSizeChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.UseSettingSlotSize = value;
				}
			}
		}

		/// <summary>
		/// Public so the native callback can push a value in. Unlike the setter, it neither
		/// compares nor writes to the link, so it always raises PropertyChanged, even for an
		/// unchanged value.
		/// </summary>
		public void UseSettingSlotSizeChanged(bool useSettingSlotSize)
		{
			useSettingSlotSize_ = useSettingSlotSize;
			this.RaisePropertyChanged("UseSettingSlotSize");
		}

		/// <summary>
		/// Unlike the other writable properties, this setter never forwards to the link. A value
		/// set here stays local until the next CanSetSlotSizeSettingChangedCallback overwrites it
		/// with the native value.
		/// </summary>
		public bool CanSetSlotSizeSetting
		{
			get { return canSetSlotSizeSetting_; }
			set
			{
				if (!object.Equals(canSetSlotSizeSetting_, value))
				{
					CanSetSlotSizeSettingChanged(value);
				}
			}
		}

		public void CanSetSlotSizeSettingChanged(bool canSetSlotSizeSetting)
		{
			canSetSlotSizeSetting_ = canSetSlotSizeSetting;
			this.RaisePropertyChanged("CanSetSlotSizeSetting");
		}

		public bool IsInscribe
		{
			get { return isInscribe_; }
			set
			{
				if (!object.Equals(isInscribe_, value))
				{
					IsInscribeChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.IsInscribe = value;
				}
			}
		}

		public void IsInscribeChanged(bool isInscribe)
		{
			isInscribe_ = isInscribe;
			this.RaisePropertyChanged("IsInscribe");
		}

		public bool IsCircumscribe
		{
			get { return isCircumscribe_; }
			set
			{
				if (!object.Equals(isCircumscribe_, value))
				{
					IsCircumscribeChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.IsCircumscribe = value;
				}
			}
		}

		public void IsCircumscribeChanged(bool isCircumscribe)
		{
			isCircumscribe_ = isCircumscribe;
			this.RaisePropertyChanged("IsCircumscribe");
		}

		/// <summary>
		/// ObservableCollection does not override Equals, so this is a reference comparison.
		/// Re-assigning the same instance after editing its contents does not notify or forward
		/// anything.
		/// </summary>
		public System.Collections.ObjectModel.ObservableCollection<PaperSizeDataViewModel> PaperSizeItems
		{
			get { return paperSizeItems_; }
			set
			{
				if (!object.Equals(paperSizeItems_, value))
				{
					PaperSizeItemsChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					// The link receives a converted collection of paper-size links rather than the
					// view-model collection itself.
					if (null != link)
						link.PaperSizeItems = PaperSizeDataViewModelBase.LinksFrom(value);
				}
			}
		}

		public void PaperSizeItemsChanged(System.Collections.ObjectModel.ObservableCollection<PaperSizeDataViewModel> paperSizeItems)
		{
			paperSizeItems_ = paperSizeItems;
			this.RaisePropertyChanged("PaperSizeItems");
		}

		/// <summary>
		/// The cache stores the view model, but the link is given that view model's own Link cast
		/// to PaperSizeDataPresentationModelLink.
		/// </summary>
		public PaperSizeDataViewModel SelectedPaperSize
		{
			get { return selectedPaperSize_; }
			set
			{
				if (!object.Equals(selectedPaperSize_, value))
				{
					SelectedPaperSizeChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.SelectedPaperSize = (PaperSizeDataPresentationModelLink)value?.Link;
				}
			}
		}

		public void SelectedPaperSizeChanged(PaperSizeDataViewModel selectedPaperSize)
		{
			selectedPaperSize_ = selectedPaperSize;
			this.RaisePropertyChanged("SelectedPaperSize");
		}

		public bool UseLastSlotSize
		{
			get { return useLastSlotSize_; }
			set
			{
				if (!object.Equals(useLastSlotSize_, value))
				{
					UseLastSlotSizeChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.UseLastSlotSize = value;
				}
			}
		}

		public void UseLastSlotSizeChanged(bool useLastSlotSize)
		{
			useLastSlotSize_ = useLastSlotSize;
			this.RaisePropertyChanged("UseLastSlotSize");
		}

		/// <summary>
		/// For strings, object.Equals compares contents. A new string instance holding the same
		/// text counts as unchanged.
		/// </summary>
		public string Unit
		{
			get { return unit_; }
			set
			{
				if (!object.Equals(unit_, value))
				{
					UnitChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.Unit = value;
				}
			}
		}

		public void UnitChanged(string unit)
		{
			unit_ = unit;
			this.RaisePropertyChanged("Unit");
		}

		/// <summary>
		/// The margin is kept as text, so no numeric range check happens here. MinSlotMargin,
		/// MaxSlotMargin and NumberOfDecimals are exposed alongside it and are not applied in this
		/// class.
		/// </summary>
		public string SlotMargin
		{
			get { return slotMargin_; }
			set
			{
				if (!object.Equals(slotMargin_, value))
				{
					SlotMarginChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.SlotMargin = value;
				}
			}
		}

		public void SlotMarginChanged(string slotMargin)
		{
			slotMargin_ = slotMargin;
			this.RaisePropertyChanged("SlotMargin");
		}

		/// <summary>
		/// Read-only for bindings; its only writer is MinSlotMarginChanged.
		/// </summary>
		public string MinSlotMargin
		{
			get { return minSlotMargin_; }
		}

		public void MinSlotMarginChanged(string minSlotMargin)
		{
			minSlotMargin_ = minSlotMargin;
			this.RaisePropertyChanged("MinSlotMargin");
		}

		public string IncrementConstant
		{
			get { return incrementConstant_; }
		}

		public void IncrementConstantChanged(string incrementConstant)
		{
			incrementConstant_ = incrementConstant;
			this.RaisePropertyChanged("IncrementConstant");
		}

		/// <summary>
		/// The int is boxed for object.Equals, which compares values. Setting 2 when the cache
		/// already holds 2 does nothing.
		/// </summary>
		public int NumberOfDecimals
		{
			get { return numberOfDecimals_; }
			set
			{
				if (!object.Equals(numberOfDecimals_, value))
				{
					NumberOfDecimalsChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.NumberOfDecimals = value;
				}
			}
		}

		public void NumberOfDecimalsChanged(int numberOfDecimals)
		{
			numberOfDecimals_ = numberOfDecimals;
			this.RaisePropertyChanged("NumberOfDecimals");
		}

		public string MaxSlotMargin
		{
			get { return maxSlotMargin_; }
		}

		public void MaxSlotMarginChanged(string maxSlotMargin)
		{
			maxSlotMargin_ = maxSlotMargin;
			this.RaisePropertyChanged("MaxSlotMargin");
		}

		public bool IsRegisteredLayoutApplyAllPages
		{
			get { return isRegisteredLayoutApplyAllPages_; }
			set
			{
				if (!object.Equals(isRegisteredLayoutApplyAllPages_, value))
				{
					IsRegisteredLayoutApplyAllPagesChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.IsRegisteredLayoutApplyAllPages = value;
				}
			}
		}

		public void IsRegisteredLayoutApplyAllPagesChanged(bool isRegisteredLayoutApplyAllPages)
		{
			isRegisteredLayoutApplyAllPages_ = isRegisteredLayoutApplyAllPages;
			this.RaisePropertyChanged("IsRegisteredLayoutApplyAllPages");
		}

		public bool IsRegisteredLayoutAddNewPages
		{
			get { return isRegisteredLayoutAddNewPages_; }
			set
			{
				if (!object.Equals(isRegisteredLayoutAddNewPages_, value))
				{
					IsRegisteredLayoutAddNewPagesChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.IsRegisteredLayoutAddNewPages = value;
				}
			}
		}

		public void IsRegisteredLayoutAddNewPagesChanged(bool isRegisteredLayoutAddNewPages)
		{
			isRegisteredLayoutAddNewPages_ = isRegisteredLayoutAddNewPages;
			this.RaisePropertyChanged("IsRegisteredLayoutAddNewPages");
		}

		public bool UseLastLaunchSettingLaunchOtherApp
		{
			get { return useLastLaunchSettingLaunchOtherApp_; }
			set
			{
				if (!object.Equals(useLastLaunchSettingLaunchOtherApp_, value))
				{
					UseLastLaunchSettingLaunchOtherAppChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.UseLastLaunchSettingLaunchOtherApp = value;
				}
			}
		}

		public void UseLastLaunchSettingLaunchOtherAppChanged(bool useLastLaunchSettingLaunchOtherApp)
		{
			useLastLaunchSettingLaunchOtherApp_ = useLastLaunchSettingLaunchOtherApp;
			this.RaisePropertyChanged("UseLastLaunchSettingLaunchOtherApp");
		}

		public bool UseSlotSizeSettingLaunchOtherApp
		{
			get { return useSlotSizeSettingLaunchOtherApp_; }
			set
			{
				if (!object.Equals(useSlotSizeSettingLaunchOtherApp_, value))
				{
					UseSlotSizeSettingLaunchOtherAppChanged(value);
					LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
					if (null != link)
						link.UseSlotSizeSettingLaunchOtherApp = value;
				}
			}
		}

		public void UseSlotSizeSettingLaunchOtherAppChanged(bool useSlotSizeSettingLaunchOtherApp)
		{
			useSlotSizeSettingLaunchOtherApp_ = useSlotSizeSettingLaunchOtherApp;
			this.RaisePropertyChanged("UseSlotSizeSettingLaunchOtherApp");
		}
		#endregion // Properties

		#region Commands

		private RelayCommand setDefaultLayoutSettingsCommand_;
		/// <summary>
		/// Created lazily on first access and cached. Dispose disposes it and clears the field.
		/// </summary>
		public RelayCommand SetDefaultLayoutSettingsCommand { get { return setDefaultLayoutSettingsCommand_ ?? (setDefaultLayoutSettingsCommand_ = new RelayCommand(SetDefaultLayoutSettingsExecute)); } }

		/// <summary>
		/// Asks the native side to restore defaults. Any resulting value changes are expected to
		/// come back through the change callbacks rather than being set here. Does nothing when
		/// Link is null.
		/// </summary>
		protected void SetDefaultLayoutSettingsExecute(object param)
		{
			LayoutSettingsInfoPresentationModelLink link = (LayoutSettingsInfoPresentationModelLink)Link;
			if (null != link)
				link.SetDefaultLayoutSettings();
		}
		#endregion // Commands

		#region Constructor
		/// <summary>
		/// Wraps the native presentation-model pointer in a link object and copies its current
		/// state into the cache.
		/// </summary>
		public LayoutSettingsInfoViewModelBase(IntPtr presentationModel)
		{
			LayoutSettingsInfoPresentationModelLink link = new LayoutSettingsInfoPresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// Order matters. Link and CallbackData are set before any value is read, so a static
		/// lookup through ViewModelFrom(link.CallbackData) can already find this instance. Fields
		/// are assigned directly, not through the setters, so construction raises no notifications
		/// and writes nothing back to the native side.
		/// </summary>
		private void Initialize(LayoutSettingsInfoPresentationModelLink link)
		{
			this.Link = link;
			link.CallbackData = this.AllocCallbackData(this, link);
			useSettingSlotSize_ = link.UseSettingSlotSize;
			canSetSlotSizeSetting_ = link.CanSetSlotSizeSetting;
			isInscribe_ = link.IsInscribe;
			isCircumscribe_ = link.IsCircumscribe;
			// Converts the link's paper-size links into view models. SelectedPaperSize is then
			// resolved separately through ViewModelFrom.
			paperSizeItems_ = PaperSizeDataViewModelBase.ViewModelsFrom(link.PaperSizeItems);
			selectedPaperSize_ = PaperSizeDataViewModelBase.ViewModelFrom(link.SelectedPaperSize);
			useLastSlotSize_ = link.UseLastSlotSize;
			unit_ = link.Unit;
			slotMargin_ = link.SlotMargin;
			minSlotMargin_ = link.MinSlotMargin;
			incrementConstant_ = link.IncrementConstant;
			numberOfDecimals_ = link.NumberOfDecimals;
			maxSlotMargin_ = link.MaxSlotMargin;
			isRegisteredLayoutApplyAllPages_ = link.IsRegisteredLayoutApplyAllPages;
			isRegisteredLayoutAddNewPages_ = link.IsRegisteredLayoutAddNewPages;
			useLastLaunchSettingLaunchOtherApp_ = link.UseLastLaunchSettingLaunchOtherApp;
			useSlotSizeSettingLaunchOtherApp_ = link.UseSlotSizeSettingLaunchOtherApp;
		}
		#endregion // Constructor

		#region Destructor
		/// <summary>
		/// Managed references are cleared only when disposing is true. FreeCallbackData runs on
		/// both paths, so the callback data is released from a finalizer call too. base.Dispose is
		/// called every time, including after the guard has already tripped.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				if (disposing)
				{
					// Drops the paper-size view models without disposing them. Their lifetimes are
					// handled through their own links.
					paperSizeItems_ = null;
					selectedPaperSize_ = null;
					if (null != setDefaultLayoutSettingsCommand_)
					{
						setDefaultLayoutSettingsCommand_.Dispose();
						setDefaultLayoutSettingsCommand_ = null;
					}
					// Clears the inherited selfPointer_ field together with Link. After this,
					// setters and the command stop forwarding, because each one checks Link for
					// null.
					selfPointer_ = null;
					this.Link = null;
				}

				FreeCallbackData();
				isDisposed_ = true;
			}

			base.Dispose(disposing);
		}
		#endregion // Destructor

		#region Static Methods
		/// <summary>
		/// Returns null for a null link. Otherwise it resolves the instance registered in the
		/// link's callback data and casts it to the concrete subclass.
		/// </summary>
		public static LayoutSettingsInfoViewModel ViewModelFrom(LayoutSettingsInfoPresentationModelLink link)
		{
			if (null == link)
				return null;
			else
				return (LayoutSettingsInfoViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Never returns null: null or empty input gives a new empty collection. Links whose lookup
		/// yields null are skipped, so three links with one unregistered give two view models.
		/// </summary>
		public static System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoPresentationModelLink> links)
		{
			if (null == links || links.Count == 0)
				return new System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoViewModel>();

			System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoViewModel> viewModels =
				new System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoViewModel>();
			foreach (LayoutSettingsInfoPresentationModelLink link in links)
			{
				LayoutSettingsInfoViewModel viewModel = ViewModelFrom(link);
				if (null != viewModel)
					viewModels.Add(viewModel);
			}

			return viewModels;
		}

		/// <summary>
		/// Unlike ViewModelsFrom, null or empty input returns null rather than an empty collection.
		/// Each element's Link is cast and added as it is, with no null filtering.
		/// </summary>
		public static System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoViewModel> viewModels)
		{
			if (null == viewModels || viewModels.Count == 0)
				return null;

			System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoPresentationModelLink> links =
				new System.Collections.ObjectModel.ObservableCollection<LayoutSettingsInfoPresentationModelLink>();
			foreach (LayoutSettingsInfoViewModel viewModel in viewModels)
			{
				links.Add((LayoutSettingsInfoPresentationModelLink)viewModel.Link);
			}

			return links;
		}
		#endregion // Static Methods

		#region Delegates
		/// <summary>
		/// Registers one static callback for construction, one for destruction, and one for each
		/// native property that can change. CanSetSlotSizeSetting, MinSlotMargin, IncrementConstant
		/// and MaxSlotMargin get callbacks here even though some have no setter.
		/// </summary>
		public static void InstallDelegates()
		{
			LayoutSettingsInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			LayoutSettingsInfoPresentationModelLink.InstallUseSettingSlotSizeChangedDelegate(UseSettingSlotSizeChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallCanSetSlotSizeSettingChangedDelegate(CanSetSlotSizeSettingChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallIsInscribeChangedDelegate(IsInscribeChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallIsCircumscribeChangedDelegate(IsCircumscribeChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallPaperSizeItemsChangedDelegate(PaperSizeItemsChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallSelectedPaperSizeChangedDelegate(SelectedPaperSizeChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallUseLastSlotSizeChangedDelegate(UseLastSlotSizeChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallUnitChangedDelegate(UnitChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallSlotMarginChangedDelegate(SlotMarginChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallMinSlotMarginChangedDelegate(MinSlotMarginChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallIncrementConstantChangedDelegate(IncrementConstantChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallNumberOfDecimalsChangedDelegate(NumberOfDecimalsChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallMaxSlotMarginChangedDelegate(MaxSlotMarginChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallIsRegisteredLayoutApplyAllPagesChangedDelegate(IsRegisteredLayoutApplyAllPagesChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallIsRegisteredLayoutAddNewPagesChangedDelegate(IsRegisteredLayoutAddNewPagesChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallUseLastLaunchSettingLaunchOtherAppChangedDelegate(UseLastLaunchSettingLaunchOtherAppChangedCallback);
			LayoutSettingsInfoPresentationModelLink.InstallUseSlotSizeSettingLaunchOtherAppChangedDelegate(UseSlotSizeSettingLaunchOtherAppChangedCallback);
		}

		/// <summary>
		/// Called when the native object is built. The new view model is not stored here: its
		/// constructor registers it in the callback data, where later callbacks find it.
		/// AcceptsGarbageCollection stays false until DestructingCallback sets it back.
		/// </summary>
		private static void ConstructedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModel viewModel = new LayoutSettingsInfoViewModel(data);
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Reverses ConstructedCallback: the view model accepts garbage collection again and is
		/// disposed, which frees its callback data. If no view model is registered for the data,
		/// nothing happens.
		/// </summary>
		private static void DestructingCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Each change callback resolves the view model, re-reads the current value from the link
		/// and passes it to the Changed method. It does not go through the setter, so nothing is
		/// written back to the native side and no update loop forms.
		/// </summary>
		private static void UseSettingSlotSizeChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.UseSettingSlotSizeChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).UseSettingSlotSize);
		}

		private static void CanSetSlotSizeSettingChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.CanSetSlotSizeSettingChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).CanSetSlotSizeSetting);
		}

		private static void IsInscribeChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.IsInscribeChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).IsInscribe);
		}

		private static void IsCircumscribeChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.IsCircumscribeChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).IsCircumscribe);
		}

		/// <summary>
		/// Builds a new view-model collection from the link on every notification. Bindings
		/// therefore get a new instance rather than edits to the old one.
		/// </summary>
		private static void PaperSizeItemsChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.PaperSizeItemsChanged(PaperSizeDataViewModelBase.ViewModelsFrom(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).PaperSizeItems));
		}

		/// <summary>
		/// The selection is resolved through PaperSizeDataViewModelBase.ViewModelFrom, which looks
		/// up the wrapper registered for that paper-size link.
		/// </summary>
		private static void SelectedPaperSizeChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.SelectedPaperSizeChanged(PaperSizeDataViewModelBase.ViewModelFrom(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).SelectedPaperSize));
		}

		private static void UseLastSlotSizeChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.UseLastSlotSizeChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).UseLastSlotSize);
		}

		private static void UnitChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.UnitChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).Unit);
		}

		private static void SlotMarginChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.SlotMarginChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).SlotMargin);
		}

		private static void MinSlotMarginChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.MinSlotMarginChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).MinSlotMargin);
		}

		private static void IncrementConstantChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.IncrementConstantChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).IncrementConstant);
		}

		private static void NumberOfDecimalsChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.NumberOfDecimalsChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).NumberOfDecimals);
		}

		/// <summary>
		/// Updates the read-only upper bound. Bindings see it through the MaxSlotMargin property.
		/// </summary>
		private static void MaxSlotMarginChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.MaxSlotMarginChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).MaxSlotMargin);
		}

		private static void IsRegisteredLayoutApplyAllPagesChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.IsRegisteredLayoutApplyAllPagesChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).IsRegisteredLayoutApplyAllPages);
		}

		private static void IsRegisteredLayoutAddNewPagesChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.IsRegisteredLayoutAddNewPagesChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).IsRegisteredLayoutAddNewPages);
		}

		private static void UseLastLaunchSettingLaunchOtherAppChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.UseLastLaunchSettingLaunchOtherAppChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).UseLastLaunchSettingLaunchOtherApp);
		}

		/// <summary>
		/// Like the other change callbacks, this does nothing when the data no longer resolves to a
		/// view model.
		/// </summary>
		private static void UseSlotSizeSettingLaunchOtherAppChangedCallback(IntPtr data)
		{
			LayoutSettingsInfoViewModelBase viewModel = (LayoutSettingsInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (null != viewModel)
				viewModel.UseSlotSizeSettingLaunchOtherAppChanged(((LayoutSettingsInfoPresentationModelLink)viewModel.Link).UseSlotSizeSettingLaunchOtherApp);
		}
		#endregion // Delegates
	}
}
