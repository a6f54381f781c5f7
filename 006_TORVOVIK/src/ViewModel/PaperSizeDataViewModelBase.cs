/*
 * Mirrors seven values of a presentation-model link as bindable properties: Id, Name, DisplayName,
 * IsSeparator, ItemType, IsCustom and a nested Size100mmViewModel. Six have setters that update
 * the field, raise PropertyChanged and write to the link, while DisplayName has no setter and
 * changes only through DisplayNameChanged. The static callbacks registered by InstallDelegates
 * read the new value from the link and call only the XChanged methods, so nothing is written back.
 * The constructor copies every value from the link once, and the nested size is looked up as an
 * existing view model rather than created.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel {
    public abstract class PaperSizeDataViewModelBase : ObjectViewModel {
        private bool						isDisposed_;
        private string						id_;
        private string						name_;
        private string						displayName_;
        private bool						isSeparator_;
        private int							itemType_;
        private bool						isCustom_;
        private Size100mmViewModel			fixedFormPaperSize_100mm_;
        public string Id {
            get {
                return id_;
            }
            set {
                // Strings compare by content, so reassigning the same Id does nothing: no event
                // fires and nothing is written to the link.
                if (!object.Equals(id_, value)) {
                    IdChanged(value);
                    PaperSizeDataPresentationModelLink link = (PaperSizeDataPresentationModelLink)Link;
                    if (link != null) {
                        link.Id = value;
                    }
                }
            }
        }
        public void IdChanged(string id) {
            id_ = id;
            RaisePropertyChanged("Id");
        }
        public string Name {
            get {
                return name_;
            }
            set {
                if (!object.Equals(name_, value)) {
                    NameChanged(value);
                    PaperSizeDataPresentationModelLink link = (PaperSizeDataPresentationModelLink)Link;
                    if (link != null) {
                        link.Name = value;
                    }
                }
            }
        }
        public void NameChanged(string name) {
            name_ = name;
            RaisePropertyChanged("Name");
        }
        /// <summary>
        /// Read-only here: nothing in this class writes DisplayName to the link, so the value comes
        /// from the link at construction or through DisplayNameChanged.
        /// </summary>
        public string DisplayName {
            get {
                return displayName_;
            }
        }
        /// <summary>
        /// Public, so any caller can replace the cached DisplayName and raise the event, while the
        /// link keeps its own value.
        /// </summary>
        public void DisplayNameChanged(string displayName) {
            displayName_ = displayName;
            RaisePropertyChanged("DisplayName");
        }
        public bool IsSeparator {
            get {
                return isSeparator_;
            }
            set {
                if (!object.Equals(isSeparator_, value)) {
                    IsSeparatorChanged(value);
                    PaperSizeDataPresentationModelLink link = (PaperSizeDataPresentationModelLink)Link;
                    if (link != null) {
                        link.IsSeparator = value;
                    }
                }
            }
        }
        public void IsSeparatorChanged(bool isSeparator) {
            isSeparator_ = isSeparator;
            RaisePropertyChanged("IsSeparator");
        }
        public int ItemType {
            get {
                return itemType_;
            }
            set {
                // Boxed int comparison: ItemType from 2 to 2 does nothing, while 2 to 5 updates
                // the field, notifies and writes 5 to the link.
                if (!object.Equals(itemType_, value)) {
                    ItemTypeChanged(value);
                    PaperSizeDataPresentationModelLink link = (PaperSizeDataPresentationModelLink)Link;
                    if (link != null) {
                        link.ItemType = value;
                    }
                }
            }
        }
        public void ItemTypeChanged(int itemType) {
            itemType_ = itemType;
            RaisePropertyChanged("ItemType");
        }
        public bool IsCustom {
            get {
                return isCustom_;
            }
            set {
                // Same guard for the bool: reassigning the current value raises no event.
                if (!object.Equals(isCustom_, value)) {
                    IsCustomChanged(value);
                    PaperSizeDataPresentationModelLink link = (PaperSizeDataPresentationModelLink)Link;
                    if (link != null) {
                        link.IsCustom = value;
                    }
                }
            }
        }
        public void IsCustomChanged(bool isCustom) {
            isCustom_ = isCustom;
            RaisePropertyChanged("IsCustom");
        }
        public Size100mmViewModel FixedFormPaperSize_100mm {
            get {
                return fixedFormPaperSize_100mm_;
            }
            set {
                if (!object.Equals(fixedFormPaperSize_100mm_, value)) {
                    FixedFormPaperSize_100mmChanged(value);
                    PaperSizeDataPresentationModelLink link = (PaperSizeDataPresentationModelLink)Link;
                    if (link != null) {
                        // A null view model sends a null link; otherwise the nested view model's
                        // Link is passed, cast to the size link type.
                        link.FixedFormPaperSize_100mm = (Size100mmPresentationModelLink)value?.Link;
                    }
                }
            }
        }
        public void FixedFormPaperSize_100mmChanged(Size100mmViewModel fixedFormPaperSize_100mm) {
            fixedFormPaperSize_100mm_ = fixedFormPaperSize_100mm;
            RaisePropertyChanged("FixedFormPaperSize_100mm");
        }
        public PaperSizeDataViewModelBase(IntPtr presentationModel) {
            PaperSizeDataPresentationModelLink link = new PaperSizeDataPresentationModelLink(presentationModel);
            Initialize(link);
        }
        /// <summary>
        /// Callback data is stored on the link before the copies are made. The fields are then
        /// assigned directly, so no events fire and nothing is written back.
        /// </summary>
        private void Initialize(PaperSizeDataPresentationModelLink link) {
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            id_ = link.Id;
            name_ = link.Name;
            displayName_ = link.DisplayName;
            isSeparator_ = link.IsSeparator;
            itemType_ = link.ItemType;
            isCustom_ = link.IsCustom;
            // The nested size is looked up through Size100mmViewModel.ViewModelFrom, not
            // constructed here.
            fixedFormPaperSize_100mm_ = Size100mmViewModel.ViewModelFrom(link.FixedFormPaperSize_100mm);
        }
        protected override void Dispose(bool disposing) {
            if (!isDisposed_) {
                if (disposing) {
                    // Only the reference to the nested size is cleared; that view model is not
                    // disposed here.
                    fixedFormPaperSize_100mm_= null;
                    selfPointer_ = null;
                    Link = null;
                }
                // Runs on both dispose paths, while the references above are cleared only when
                // disposing is true.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// A null link gives null; otherwise the inherited lookup result for CallbackData is cast
        /// to the derived PaperSizeDataViewModel.
        /// </summary>
        public static PaperSizeDataViewModel ViewModelFrom(PaperSizeDataPresentationModelLink link) {
            if (link == null) {
                return null;
            }
            return (PaperSizeDataViewModel)ViewModelFrom(link.CallbackData);
        }
        /// <summary>
        /// Null or empty input gives a new empty collection; links that resolve to no view model
        /// are skipped, so the result can be shorter than the input.
        /// </summary>
        public static ObservableCollection<PaperSizeDataViewModel> ViewModelsFrom(ObservableCollection<PaperSizeDataPresentationModelLink> links) {
            if (links == null || links.Count == 0) {
                return new ObservableCollection<PaperSizeDataViewModel>();
            }
            ObservableCollection<PaperSizeDataViewModel> viewModels = new ObservableCollection<PaperSizeDataViewModel>();
            foreach (PaperSizeDataPresentationModelLink link in links) {
                PaperSizeDataViewModel viewModel = PaperSizeDataViewModel.ViewModelFrom(link);
                if (viewModel != null) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        /// <summary>
        /// Returns null for null or empty input, the opposite of ViewModelsFrom, and adds each Link
        /// as it is.
        /// </summary>
        public static ObservableCollection<PaperSizeDataPresentationModelLink> LinksFrom(ObservableCollection<PaperSizeDataViewModel> viewModels) {
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }
            ObservableCollection<PaperSizeDataPresentationModelLink> links = new ObservableCollection<PaperSizeDataPresentationModelLink>();
            foreach (PaperSizeDataViewModel viewModel in viewModels) {
                links.Add((PaperSizeDataPresentationModelLink)viewModel.Link);
            }
            return links;
        }
        /// <summary>
        /// Registers nine callbacks: construction, destruction and one per property, including
        /// DisplayName even though it has no setter.
        /// </summary>
        public static void InstallDelegates() {
            PaperSizeDataPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            PaperSizeDataPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            PaperSizeDataPresentationModelLink.InstallIdChangedDelegate(IdChangedCallback);
            PaperSizeDataPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
            PaperSizeDataPresentationModelLink.InstallDisplayNameChangedDelegate(DisplayNameChangedCallback);
            PaperSizeDataPresentationModelLink.InstallIsSeparatorChangedDelegate(IsSeparatorChangedCallback);
            PaperSizeDataPresentationModelLink.InstallItemTypeChangedDelegate(ItemTypeChangedCallback);
            PaperSizeDataPresentationModelLink.InstallIsCustomChangedDelegate(IsCustomChangedCallback);
            PaperSizeDataPresentationModelLink.InstallFixedFormPaperSize_100mmChangedDelegate(FixedFormPaperSize_100mmChangedCallback);
        }
        /// <summary>
        /// data is passed to the constructor as the presentation-model pointer, and the instance is
        /// not kept in a local beyond this call.
        /// </summary>
        private static void ConstructedCallback(IntPtr data) {
            PaperSizeDataViewModel viewModel = new PaperSizeDataViewModel(data);
            // ViewModel Layer is responsible for disposing all of viewmodel instances created at this delegate.
            viewModel.AcceptsGarbageCollection = false;
        }
        /// <summary>
        /// The flag is set back to true before Dispose, undoing the false set when the instance was
        /// constructed.
        /// </summary>
        private static void DestructingCallback(IntPtr data) {
            PaperSizeDataViewModelBase viewModel = (PaperSizeDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }
        private static void IdChangedCallback(IntPtr data) {
            PaperSizeDataViewModelBase viewModel = (PaperSizeDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.IdChanged(((PaperSizeDataPresentationModelLink)viewModel.Link).Id);
            }
        }
        private static void NameChangedCallback(IntPtr data) {
            PaperSizeDataViewModelBase viewModel = (PaperSizeDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.NameChanged(((PaperSizeDataPresentationModelLink)viewModel.Link).Name);
            }
        }
        /// <summary>
        /// The only route by which a DisplayName change on the link side reaches this view model.
        /// </summary>
        private static void DisplayNameChangedCallback(IntPtr data) {
            PaperSizeDataViewModelBase viewModel = (PaperSizeDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.DisplayNameChanged(((PaperSizeDataPresentationModelLink)viewModel.Link).DisplayName);
            }
        }
        private static void IsSeparatorChangedCallback(IntPtr data) {
            PaperSizeDataViewModelBase viewModel = (PaperSizeDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.IsSeparatorChanged(((PaperSizeDataPresentationModelLink)viewModel.Link).IsSeparator);
            }
        }
        private static void ItemTypeChangedCallback(IntPtr data) {
            PaperSizeDataViewModelBase viewModel = (PaperSizeDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.ItemTypeChanged(((PaperSizeDataPresentationModelLink)viewModel.Link).ItemType);
            }
        }
        private static void IsCustomChangedCallback(IntPtr data) {
            PaperSizeDataViewModelBase viewModel = (PaperSizeDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.IsCustomChanged(((PaperSizeDataPresentationModelLink)viewModel.Link).IsCustom);
            }
        }
        /// <summary>
        /// The new nested link is looked up as a view model, and its reference replaces the old one
        /// without disposing it.
        /// </summary>
        private static void FixedFormPaperSize_100mmChangedCallback(IntPtr data) {
            PaperSizeDataViewModelBase viewModel = (PaperSizeDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.FixedFormPaperSize_100mmChanged(Size100mmViewModel.ViewModelFrom(((PaperSizeDataPresentationModelLink)viewModel.Link).FixedFormPaperSize_100mm));
            }
        }
    }
}
