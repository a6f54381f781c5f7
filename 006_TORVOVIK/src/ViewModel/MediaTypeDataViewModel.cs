/*
 * Keeps a name and a nested collection of instances of this same class in sync with a
 * presentation-model link, forming a tree of view models. Setters update local state and raise
 * PropertyChanged, then write to the link, while the static callbacks read from the link and call
 * only the XChanged methods. Items crosses the boundary by converting between view-model and link
 * collections with ViewModelsFrom and LinksFrom. Instances made in ConstructedCallback opt out of
 * garbage collection until DestructingCallback disposes them.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel {
    public class MediaTypeDataViewModel : ObjectViewModel {
        private bool						isDisposed_;
        private string						name_;
        private ObservableCollection<MediaTypeDataViewModel>		items_;
        public string Name {
            get {
                return name_;
            }
            set {
                // String comparison by content, so assigning the same name again raises no event
                // and leaves the link untouched.
                if (!object.Equals(name_, value)) {
                    NameChanged(value);
                    MediaTypeDataPresentationModelLink link = (MediaTypeDataPresentationModelLink)Link;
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
        public ObservableCollection<MediaTypeDataViewModel> Items {
            get {
                return items_;
            }
            set {
                // ObservableCollection does not override Equals, so this compares references.
                // Assigning a new collection with the same elements still notifies and writes,
                // while adding to or removing from the current collection never passes through
                // here and is not sent to the link.
                if (!object.Equals(items_, value)) {
                    ItemsChanged(value);
                    MediaTypeDataPresentationModelLink link = (MediaTypeDataPresentationModelLink)Link;
                    if (link != null) {
                        // An empty collection reaches the link as null, because LinksFrom returns
                        // null for empty input.
                        link.Items = MediaTypeDataViewModel.LinksFrom(value);
                    }
                }
            }
        }
        public void ItemsChanged(ObservableCollection<MediaTypeDataViewModel> items) {
            items_ = items;
            RaisePropertyChanged("Items");
        }
        public MediaTypeDataViewModel(IntPtr presentationModel) {
            MediaTypeDataPresentationModelLink link = new MediaTypeDataPresentationModelLink(presentationModel);
            Initialize(link);
        }
        private void Initialize(MediaTypeDataPresentationModelLink link) {
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            name_ = link.Name;
            // Children are looked up as existing view models through ViewModelFrom, not
            // constructed here, and a child link with no view model is left out.
            items_ = MediaTypeDataViewModel.ViewModelsFrom(link.Items);
        }
        protected override void Dispose(bool disposing) {
            if (!isDisposed_) {
                if (disposing) {
                    // Only the reference is dropped; the child view models are not disposed here.
                    items_= null;
                    selfPointer_ = null;
                    Link = null;
                }
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        public static MediaTypeDataViewModel ViewModelFrom(MediaTypeDataPresentationModelLink link) {
            if (link == null) {
                return null;
            }
            return (MediaTypeDataViewModel)ViewModelFrom(link.CallbackData);
        }
        /// <summary>
        /// Null or empty input gives a new empty collection, so Items reads as empty rather than
        /// null after construction when the link has no children.
        /// </summary>
        public static ObservableCollection<MediaTypeDataViewModel> ViewModelsFrom(ObservableCollection<MediaTypeDataPresentationModelLink> links) {
            if (links == null || links.Count == 0) {
                return new ObservableCollection<MediaTypeDataViewModel>();
            }
            ObservableCollection<MediaTypeDataViewModel> viewModels = new ObservableCollection<MediaTypeDataViewModel>();
            foreach (MediaTypeDataPresentationModelLink link in links) {
                MediaTypeDataViewModel viewModel = MediaTypeDataViewModel.ViewModelFrom(link);
                if (viewModel != null) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        /// <summary>
        /// Returns null, not an empty collection, for null or empty input.
        /// </summary>
        public static ObservableCollection<MediaTypeDataPresentationModelLink> LinksFrom(ObservableCollection<MediaTypeDataViewModel> viewModels) {
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }
            ObservableCollection<MediaTypeDataPresentationModelLink> links = new ObservableCollection<MediaTypeDataPresentationModelLink>();
            foreach (MediaTypeDataViewModel viewModel in viewModels) {
                links.Add((MediaTypeDataPresentationModelLink)viewModel.Link);
            }
            return links;
        }
        public static void InstallDelegates() {
            MediaTypeDataPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            MediaTypeDataPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            MediaTypeDataPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
            MediaTypeDataPresentationModelLink.InstallItemsChangedDelegate(ItemsChangedCallback);
        }
        private static void ConstructedCallback(IntPtr data) {
            MediaTypeDataViewModel viewModel = new MediaTypeDataViewModel(data);
            // ViewModel Layer is responsible for disposing all of viewmodel instances created at this delegate.
            viewModel.AcceptsGarbageCollection = false;
        }
        private static void DestructingCallback(IntPtr data) {
            MediaTypeDataViewModel viewModel = (MediaTypeDataViewModel)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }
        private static void NameChangedCallback(IntPtr data) {
            MediaTypeDataViewModel viewModel = (MediaTypeDataViewModel)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.NameChanged(((MediaTypeDataPresentationModelLink)viewModel.Link).Name);
            }
        }
        /// <summary>
        /// A fresh collection is built on every notification, so Items always gets a new reference
        /// and bindings see a full replacement.
        /// </summary>
        private static void ItemsChangedCallback(IntPtr data) {
            MediaTypeDataViewModel viewModel = (MediaTypeDataViewModel)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.ItemsChanged(MediaTypeDataViewModel.ViewModelsFrom(((MediaTypeDataPresentationModelLink)viewModel.Link).Items));
            }
        }
    }
}
