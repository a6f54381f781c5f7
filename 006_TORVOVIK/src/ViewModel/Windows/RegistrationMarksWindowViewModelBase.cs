/*
 * Keeps a bindable copy of a registration-marks window's settings in step with a
 * presentation-model link that wraps an IntPtr handle. The constructor wraps the handle in a link,
 * registers callback data with it and copies every link value into backing fields. Each settable
 * property stores its value, raises PropertyChanged and writes the value to the link. Changes
 * coming the other way arrive through static callbacks, which InstallDelegates registers; each
 * callback finds the view model from its data and calls the matching Changed method. The Ok and
 * Cancel commands forward to the link, and Dispose releases the commands, the link and the
 * callback data once.
 */
namespace TORVOVIK.ViewModel.Windows
{
    using System;
    using System.Windows;
	using System.Windows.Controls;
	using System.Collections.ObjectModel;
	using commands = TORVOVIK.View.Interactions.Commands;	
	/// <summary>
	/// Abstract base whose static callbacks and lookup helpers create and return the concrete
	/// RegistrationMarksWindowViewModel, so that subclass is the type stored behind each link's
	/// callback data.
	/// </summary>
	public abstract class RegistrationMarksWindowViewModelBase : 
        WindowViewModel
    {
        // property member variables.
        private bool isDisposed_;
        /// <summary>
        /// Backing fields hold the last value seen from either side. Initialize fills them straight
        /// from the link without raising events. After that, only the matching Changed methods
        /// write them, whether the call comes from a setter or from a link callback.
        /// </summary>
        private bool isUsingCornerMarks_;
        private ObservableCollection<string> cornerMarksItems_;
        private ObservableCollection<int> cornerMarksTypes_;
        private int currentCornerMarksTypeIndex_;
        private bool isUsingCenterMarks_;
        private int offsetPositionUnit_;
        private string offsetPositionUnitStr_;
        private string offsetPositionMinimumStr_;
        private string offsetPositionMaximumStr_;
        private string offsetPositionRangeLabel_;
        private string offsetPositionStr_;
        private int numberOfDecimals_;
        private bool isUsingInnerCornerMarks_;
        private bool usingInnerCornerMarksEnable_;
        // command member variables.
        private commands.RelayCommand okCommand_;
        private commands.RelayCommand cancelCommand_;

        // Property definitions
        public bool IsUsingCornerMarks {
            get {
                return this.isUsingCornerMarks_;
            }
            set {
                // If the field is false and true is assigned, IsUsingCornerMarksChanged stores
                // true and raises the event, and the link then receives true. Assigning true again
                // does nothing, so a repeated value causes neither a redundant event nor a link
                // write.
                if (!object.Equals(this.isUsingCornerMarks_, value)) {
                    this.IsUsingCornerMarksChanged(value);
                    // The explicit cast leaves a null Link as null. Once Dispose has cleared Link,
                    // the value is still stored and announced here but is no longer forwarded.
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.IsUsingCornerMarks = value;
                    }
                }
            }
        }
        /// <summary>
        /// Stores and announces without touching the link. The link callback uses this path, so a
        /// value that came from the link is not written back to it.
        /// </summary>
        public void IsUsingCornerMarksChanged(bool isUsingCornerMarks)
        {
			this.isUsingCornerMarks_ = isUsingCornerMarks;
            this.RaisePropertyChanged("IsUsingCornerMarks");
        }
        public ObservableCollection<string> CornerMarksItems {
            get {
                return this.cornerMarksItems_;
            }
            set {
                // ObservableCollection does not override Equals, so this compares references.
                // Assigning the same instance, even after its items have changed, is ignored; only
                // a different collection object is stored and forwarded.
                if (!object.Equals(this.cornerMarksItems_, value)) {
                    this.CornerMarksItemsChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.CornerMarksItems = value;
                    }
                }
            }
        }
        public void CornerMarksItemsChanged(ObservableCollection<string> cornerMarksItems)
        {
			this.cornerMarksItems_ = cornerMarksItems;
            this.RaisePropertyChanged("CornerMarksItems");
        }
        public ObservableCollection<int> CornerMarksTypes {
            get {
                return this.cornerMarksTypes_;
            }
            set {
                if (!object.Equals(this.cornerMarksTypes_, value)) {
                    this.CornerMarksTypesChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.CornerMarksTypes = value;
                    }
                }
            }
        }
        public void CornerMarksTypesChanged(ObservableCollection<int> cornerMarksTypes)
        {
			this.cornerMarksTypes_ = cornerMarksTypes;
            this.RaisePropertyChanged("CornerMarksTypes");
        }
        public int CurrentCornerMarksTypeIndex {
            get {
                return this.currentCornerMarksTypeIndex_;
            }
            set {
                // object.Equals boxes both ints and compares their values, so assigning 2 over 2
                // is treated as no change.
                if (!object.Equals(this.currentCornerMarksTypeIndex_, value)) {
                    this.CurrentCornerMarksTypeIndexChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.CurrentCornerMarksTypeIndex = value;
                    }
                }
            }
        }
        public void CurrentCornerMarksTypeIndexChanged(int currentCornerMarksTypeIndex)
        {
			this.currentCornerMarksTypeIndex_ = currentCornerMarksTypeIndex;
            this.RaisePropertyChanged("CurrentCornerMarksTypeIndex");
        }
        public bool IsUsingCenterMarks {
            get {
                return this.isUsingCenterMarks_;
            }
            set {
                if (!object.Equals(this.isUsingCenterMarks_, value)) {
                    this.IsUsingCenterMarksChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.IsUsingCenterMarks = value;
                    }
                }
            }
        }
        public void IsUsingCenterMarksChanged(bool isUsingCenterMarks)
        {
			this.isUsingCenterMarks_ = isUsingCenterMarks;
            this.RaisePropertyChanged("IsUsingCenterMarks");
        }
        public int OffsetPositionUnit {
            get {
                return this.offsetPositionUnit_;
            }
            set {
                if (!object.Equals(this.offsetPositionUnit_, value)) {
                    this.OffsetPositionUnitChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.OffsetPositionUnit = value;
                    }
                }
            }
        }
        /// <summary>
        /// The only virtual Changed method, so a subclass can react to unit changes. Both this
        /// setter and OffsetPositionUnitChangedCallback pass through it.
        /// </summary>
        public virtual void OffsetPositionUnitChanged(int offsetPositionUnit)
        {
			this.offsetPositionUnit_ = offsetPositionUnit;
            this.RaisePropertyChanged("OffsetPositionUnit");
        }
        public string OffsetPositionUnitStr {
            get {
                return this.offsetPositionUnitStr_;
            }
            set {
                // For strings object.Equals compares contents. Assigning "1.5" over "1.5" is
                // ignored, but "1.50" counts as a change and is forwarded.
                if (!object.Equals(this.offsetPositionUnitStr_, value)) {
                    this.OffsetPositionUnitStrChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.OffsetPositionUnitStr = value;
                    }
                }
            }
        }
        public void OffsetPositionUnitStrChanged(string offsetPositionUnitStr)
        {
			this.offsetPositionUnitStr_ = offsetPositionUnitStr;
            this.RaisePropertyChanged("OffsetPositionUnitStr");
        }
        /// <summary>
        /// Has no setter, so this value is never written to the link from the view model. After
        /// construction it changes only through OffsetPositionMinimumStrChanged;
        /// OffsetPositionMaximumStr below works the same way.
        /// </summary>
        public string OffsetPositionMinimumStr {
            get {
                return this.offsetPositionMinimumStr_;
            }
        }
        public void OffsetPositionMinimumStrChanged(string offsetPositionMinimumStr)
        {
			this.offsetPositionMinimumStr_ = offsetPositionMinimumStr;
            this.RaisePropertyChanged("OffsetPositionMinimumStr");
        }
        public string OffsetPositionMaximumStr {
            get {
                return this.offsetPositionMaximumStr_;
            }
        }
        public void OffsetPositionMaximumStrChanged(string offsetPositionMaximumStr)
        {
			this.offsetPositionMaximumStr_ = offsetPositionMaximumStr;
            this.RaisePropertyChanged("OffsetPositionMaximumStr");
        }
        public string OffsetPositionRangeLabel {
            get {
                return this.offsetPositionRangeLabel_;
            }
            set {
                if (!object.Equals(this.offsetPositionRangeLabel_, value)) {
                    this.OffsetPositionRangeLabelChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.OffsetPositionRangeLabel = value;
                    }
                }
            }
        }
        public void OffsetPositionRangeLabelChanged(string offsetPositionRangeLabel)
        {
			this.offsetPositionRangeLabel_ = offsetPositionRangeLabel;
            this.RaisePropertyChanged("OffsetPositionRangeLabel");
        }
        /// <summary>
        /// Holds the offset as text rather than a number, so the value passes to the link exactly
        /// as typed or bound.
        /// </summary>
        public string OffsetPositionStr {
            get {
                return this.offsetPositionStr_;
            }
            set {
                if (!object.Equals(this.offsetPositionStr_, value)) {
                    this.OffsetPositionStrChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.OffsetPositionStr = value;
                    }
                }
            }
        }
        public void OffsetPositionStrChanged(string offsetPositionStr)
        {
			this.offsetPositionStr_ = offsetPositionStr;
            this.RaisePropertyChanged("OffsetPositionStr");
        }
        public int NumberOfDecimals {
            get {
                return this.numberOfDecimals_;
            }
            set {
                if (!object.Equals(this.numberOfDecimals_, value)) {
                    this.NumberOfDecimalsChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.NumberOfDecimals = value;
                    }
                }
            }
        }
        public void NumberOfDecimalsChanged(int numberOfDecimals)
        {
			this.numberOfDecimals_ = numberOfDecimals;
            this.RaisePropertyChanged("NumberOfDecimals");
        }
        public bool IsUsingInnerCornerMarks {
            get {
                return this.isUsingInnerCornerMarks_;
            }
            set {
                if (!object.Equals(this.isUsingInnerCornerMarks_, value)) {
                    this.IsUsingInnerCornerMarksChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.IsUsingInnerCornerMarks = value;
                    }
                }
            }
        }
        public void IsUsingInnerCornerMarksChanged(bool isUsingInnerCornerMarks)
        {
			this.isUsingInnerCornerMarks_ = isUsingInnerCornerMarks;
            this.RaisePropertyChanged("IsUsingInnerCornerMarks");
        }
        public bool UsingInnerCornerMarksEnable {
            get {
                return this.usingInnerCornerMarksEnable_;
            }
            set {
                if (!object.Equals(this.usingInnerCornerMarksEnable_, value)) {
                    this.UsingInnerCornerMarksEnableChanged(value);
                    GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
                    if ((object)link != null) {
                        link.UsingInnerCornerMarksEnable = value;
                    }
                }
            }
        }
        public void UsingInnerCornerMarksEnableChanged(bool usingInnerCornerMarksEnable)
        {
			this.usingInnerCornerMarksEnable_ = usingInnerCornerMarksEnable;
            this.RaisePropertyChanged("UsingInnerCornerMarksEnable");
        }


        // Command definitions
        public commands.RelayCommand OkCommand {
            get {
                // The ?? creates the RelayCommand on first read and returns the cached instance
                // afterwards. OkExecute receives whatever parameter the binding passes and does
                // not use it.
                return this.okCommand_ ?? (this.okCommand_ = new commands.RelayCommand(this.OkExecute));
            }
        }
        protected void OkExecute(object param) {
            // Forwards to link.Ok only while a link is set. With Link null, as after Dispose, the
            // command does nothing.
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
            if ((object)link != null) {
                link.Ok();
            }
        }
        public commands.RelayCommand CancelCommand {
            get {
                return this.cancelCommand_ ?? (this.cancelCommand_ = new commands.RelayCommand(this.CancelExecute));
            }
        }
        protected void CancelExecute(object param) {
            // Same pattern as OkExecute, but calls link.Cancel and ignores the command parameter.
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)(this.Link);
            if ((object)link != null) {
                link.Cancel();
            }
        }
		
        /// <summary>
        /// Constructor of this viewmodel class.
        /// </summary>
        /// <param name="presentationModel">The link of presentationmodel, which is held by view class.</param>
        public RegistrationMarksWindowViewModelBase(IntPtr presentationModel)
        {
            // A fresh link is built around the handle. Until Initialize has run, every backing
            // field keeps its default value.
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link = new GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink(presentationModel);
            this.Initialize(link);
        }

        // Implementation of View model class.
        private void Initialize(GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link) {
            // Link is assigned first and the callback data is registered next; only then are the
            // values copied. The fields are set directly rather than through the setters, so
            // construction raises no PropertyChanged and writes nothing back to the link.
            this.Link = link;

            // establish callback data and set as an callback argument of pm.
            link.CallbackData = this.AllocCallbackData(this, link);
            
            // initialize property member variables.
			this.isUsingCornerMarks_ = link.IsUsingCornerMarks;
			this.cornerMarksItems_ = link.CornerMarksItems;
			this.cornerMarksTypes_ = link.CornerMarksTypes;
			this.currentCornerMarksTypeIndex_ = link.CurrentCornerMarksTypeIndex;
			this.isUsingCenterMarks_ = link.IsUsingCenterMarks;
			this.offsetPositionUnit_ = link.OffsetPositionUnit;
			this.offsetPositionUnitStr_ = link.OffsetPositionUnitStr;
			this.offsetPositionMinimumStr_ = link.OffsetPositionMinimumStr;
			this.offsetPositionMaximumStr_ =
			    link.OffsetPositionMaximumStr;
			this.offsetPositionRangeLabel_ =
			    link.OffsetPositionRangeLabel;
			this.offsetPositionStr_ = link.OffsetPositionStr;
			this.numberOfDecimals_ = link.NumberOfDecimals;
			this.isUsingInnerCornerMarks_ = link.IsUsingInnerCornerMarks;
			this.usingInnerCornerMarksEnable_ =
			    link.UsingInnerCornerMarksEnable;

        }
        protected override void Dispose(bool disposing) {
            // release unmanaged resources.
            if (!this.isDisposed_) { 
                // Commands, the self pointer and the link are released only when disposing is
                // true, while FreeCallbackData runs in both cases.
                if (disposing) { 
                    // dispose commands
                    if (this.okCommand_ != null) {
                        this.okCommand_.Dispose();
                        this.okCommand_ = null;
                    }
                    if (this.cancelCommand_ != null) {
                        this.cancelCommand_.Dispose();
                        this.cancelCommand_ = null;
                    }
                    // release pointer to self.
                    this.selfPointer_ = null;
                    // release link to view model.
                    this.Link = null;
                }
                // release callback data.
                this.FreeCallbackData();
            
                // Set last, after FreeCallbackData, so that every release step has run before the
                // guard closes.
                this.isDisposed_ = true;
            }
            
            // call base class dispose implementation.
            base.Dispose(disposing);
        }
        // Static Methods.
        public static RegistrationMarksWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link) {
            // A null link yields null. Otherwise the object found through link.CallbackData is
            // cast; a null result stays null, and an object of another type makes the cast throw
            // InvalidCastException.
            if ((object)link == null) {
                return null;   
            }
            return (RegistrationMarksWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }
        public static ObservableCollection<RegistrationMarksWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink> links) {
            // Null or empty input gives a new empty collection, never null.
            if ((object)links == null || links.Count == 0) { 
                return new ObservableCollection<RegistrationMarksWindowViewModel>();
            }
            ObservableCollection<RegistrationMarksWindowViewModel> viewModels = new ObservableCollection<RegistrationMarksWindowViewModel>();
            foreach(GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink link in links) {
                RegistrationMarksWindowViewModel viewModel = ViewModelFrom(link);
                // Links without a view model are skipped, and order is kept. Given three links of
                // which the second has none, the result holds the first and third view models.
                if (object.Equals(viewModel, null) == false) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        public static ObservableCollection<GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink> LinksFrom(ObservableCollection<RegistrationMarksWindowViewModel> viewModels) {
            // Unlike ViewModelsFrom, null or empty input returns null rather than an empty
            // collection, so callers must check for null.
            if ((object)viewModels == null || viewModels.Count == 0) {
                return null;
            }
            ObservableCollection<GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink>();
            foreach(RegistrationMarksWindowViewModel viewModel in viewModels) {
                // Each view model's Link is cast back in input order. A view model whose Link was
                // cleared by Dispose contributes a null entry.
                links.Add((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)viewModel.Link);
            }
            return links;
        }
        public static void InstallDelegates() {
            // The callbacks are private and referenced only here, so this call is how the link
            // type gets to invoke them. Each of the sixteen Install calls pairs one link
            // notification with one static method.
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallIsUsingCornerMarksChangedDelegate(IsUsingCornerMarksChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallCornerMarksItemsChangedDelegate(CornerMarksItemsChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallCornerMarksTypesChangedDelegate(CornerMarksTypesChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallCurrentCornerMarksTypeIndexChangedDelegate(CurrentCornerMarksTypeIndexChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallIsUsingCenterMarksChangedDelegate(IsUsingCenterMarksChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallOffsetPositionUnitChangedDelegate(OffsetPositionUnitChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallOffsetPositionUnitStrChangedDelegate(OffsetPositionUnitStrChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallOffsetPositionMinimumStrChangedDelegate(OffsetPositionMinimumStrChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallOffsetPositionMaximumStrChangedDelegate(OffsetPositionMaximumStrChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallOffsetPositionRangeLabelChangedDelegate(OffsetPositionRangeLabelChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallOffsetPositionStrChangedDelegate(OffsetPositionStrChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallNumberOfDecimalsChangedDelegate(NumberOfDecimalsChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallIsUsingInnerCornerMarksChangedDelegate(IsUsingInnerCornerMarksChangedCallback);
            GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink.InstallUsingInnerCornerMarksEnableChangedDelegate(UsingInnerCornerMarksEnableChangedCallback);
        }
        // callback method definitions
		private static void ConstructedCallback(IntPtr data)
		{
		    // The new view model is not kept beyond this call; its constructor's Initialize hands
		    // it to AllocCallbackData. AcceptsGarbageCollection is set false here and set back to
		    // true in DestructingCallback before Dispose.
		    RegistrationMarksWindowViewModel viewModel = new RegistrationMarksWindowViewModel(data);
		    viewModel.AcceptsGarbageCollection = false;
		}
		private static void DestructingCallback(IntPtr data)
		{
		    RegistrationMarksWindowViewModelBase viewModel =
		        (RegistrationMarksWindowViewModelBase)(

		            ObjectViewModel.ViewModelFrom(data));
		    // When no view model is found for data, nothing happens. Otherwise the view model is
		    // marked as accepting collection and then disposed, which clears its link and frees
		    // its callback data.
		    if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
		}
		private static void IsUsingCornerMarksChangedCallback(IntPtr data) {
			// Every change callback follows one pattern. It finds the view model for data, rereads
			// the current value from the view model's link and calls the Changed method, which
			// stores the value and raises PropertyChanged but does not write to the link.
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    // Precondition: the view model still holds its link, because the cast result is
			    // dereferenced without a null check.
			    viewModel.IsUsingCornerMarksChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).IsUsingCornerMarks);
			}
        }
		private static void CornerMarksItemsChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    viewModel.CornerMarksItemsChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).CornerMarksItems);
			}
        }
		private static void CornerMarksTypesChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    viewModel.CornerMarksTypesChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).CornerMarksTypes);
			}
        }
		private static void CurrentCornerMarksTypeIndexChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    viewModel.CurrentCornerMarksTypeIndexChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).CurrentCornerMarksTypeIndex);
			}
        }
		private static void IsUsingCenterMarksChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    viewModel.IsUsingCenterMarksChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).IsUsingCenterMarks);
			}
        }
		private static void OffsetPositionUnitChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    // Goes through the virtual OffsetPositionUnitChanged, so an override also sees
			    // unit changes that come from the link.
			    viewModel.OffsetPositionUnitChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).OffsetPositionUnit);
			}
        }
		private static void OffsetPositionUnitStrChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    viewModel.OffsetPositionUnitStrChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).OffsetPositionUnitStr);
			}
        }
		private static void OffsetPositionMinimumStrChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    // After construction, the minimum and maximum strings reach the view model only
			    // through these two callbacks, since their properties have no setters.
			    viewModel.OffsetPositionMinimumStrChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).OffsetPositionMinimumStr);
			}
        }
		private static void OffsetPositionMaximumStrChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    viewModel.OffsetPositionMaximumStrChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).OffsetPositionMaximumStr);
			}
        }
		private static void OffsetPositionRangeLabelChangedCallback(
		    IntPtr data)
		{
			RegistrationMarksWindowViewModelBase viewModel =
			    (RegistrationMarksWindowViewModelBase)(
			     ObjectViewModel.ViewModelFrom(data));
			if (viewModel != null) {
			    // Reads OffsetPositionRangeLabel from the link at the moment of the call, so the
			    // view model receives the current value rather than one passed along with the
			    // notification.
			    viewModel.OffsetPositionRangeLabelChanged(
			     ((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).OffsetPositionRangeLabel);
			}
        }
		private static void OffsetPositionStrChangedCallback(
		    IntPtr data)
		{
			RegistrationMarksWindowViewModelBase viewModel =
			    (RegistrationMarksWindowViewModelBase)(
			     ObjectViewModel.ViewModelFrom(data));
			if (viewModel != null) {
			    viewModel.OffsetPositionStrChanged(
			     ((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).OffsetPositionStr);
			}
        }
		private static void NumberOfDecimalsChangedCallback(IntPtr data) {
			RegistrationMarksWindowViewModelBase viewModel = (RegistrationMarksWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
			if (object.Equals(viewModel, null) == false) {
			    viewModel.NumberOfDecimalsChanged(((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).NumberOfDecimals);
			}
        }
		private static void IsUsingInnerCornerMarksChangedCallback(
		    IntPtr data)
		{
			RegistrationMarksWindowViewModelBase viewModel =
			    (RegistrationMarksWindowViewModelBase)(
			     ObjectViewModel.ViewModelFrom(data));
			if (viewModel != null) {
			    viewModel.IsUsingInnerCornerMarksChanged(
			     ((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).IsUsingInnerCornerMarks);
			}
        }
		private static void UsingInnerCornerMarksEnableChangedCallback(
		    IntPtr data)
		{
			RegistrationMarksWindowViewModelBase viewModel =
			    (RegistrationMarksWindowViewModelBase)(
			     ObjectViewModel.ViewModelFrom(data));
			if (viewModel != null) {
			    // Change callback for UsingInnerCornerMarksEnable. Like the others, it ignores the
			    // call when no view model is registered for data.
			    viewModel.UsingInnerCornerMarksEnableChanged(
			     ((GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)
			     (viewModel.Link)).UsingInnerCornerMarksEnable);
			}
        }
	}
}
