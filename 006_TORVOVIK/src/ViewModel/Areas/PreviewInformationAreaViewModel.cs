/*
 * Mirrors a native preview-information area presentation model, reached through a link object, as
 * a bindable view model that exposes its right and left content items. Native code drives its
 * lifetime. After InstallDelegates registers the static callbacks, the constructed callback wraps
 * the native pointer in a new view model. The item-changed callbacks re-read an item from the link
 * and raise PropertyChanged, and the destructing callback disposes the view model. Lookups from a
 * link or pointer back to its view model go through callback data that Initialize stores on the
 * link.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel.Areas {
    public class PreviewInformationAreaViewModel : ViewViewModel {
        /// <summary>
        /// Guards the freeing in Dispose so it runs at most once.
        /// </summary>
        bool isDisposed_ = false;

        private PreviewInformationItemViewModel rightContentItem_;
        public PreviewInformationItemViewModel RightContentItem {
            get { return rightContentItem_; }
        }
        /// <summary>
        /// Invoked by RightContentItemChangedCallback after the native right item changes; replaces
        /// the cached item and notifies bindings of RightContentItem.
        /// </summary>
        public void RightContentItemChanged(PreviewInformationItemViewModel rightContentItem) {
            rightContentItem_ = rightContentItem;
            RaisePropertyChanged("RightContentItem");
        }

        private PreviewInformationItemViewModel leftContentItem_;
        public PreviewInformationItemViewModel LeftContentItem {
            get { return leftContentItem_; }
        }
        public void LeftContentItemChanged(PreviewInformationItemViewModel leftContentItem) {
            leftContentItem_ = leftContentItem;
            RaisePropertyChanged("LeftContentItem");
        }

        // Constructors
        public PreviewInformationAreaViewModel(IntPtr presentationModel) {
            GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink link = new GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink(presentationModel);
            Initialize(link);
        }

        private void Initialize(GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink link) {
            Link = link;
            // Stores callback data referring back to this instance on the link; ViewModelFrom and
            // every static callback resolve the view model through it.
            link.CallbackData = AllocCallbackData(this, link);

            // Initial items are written straight into the fields, so no PropertyChanged is raised
            // for them.
            rightContentItem_ = PreviewInformationItemViewModel.ViewModelFrom(link.RightContentItem);
            leftContentItem_ = PreviewInformationItemViewModel.ViewModelFrom(link.LeftContentItem);
        }
        
        // Destructor
        protected override void Dispose(bool disposing) {
            if (!isDisposed_) {
                // Managed references are dropped only on explicit disposal, while FreeCallbackData
                // runs on both paths.
                if (disposing) {
                    rightContentItem_ = null;
                    leftContentItem_ = null;
                    selfPointer_ = null;
                    Link = null;
                }

                // Free all globally allocated memory here
                FreeCallbackData();
                // A second Dispose call skips all freeing but still reaches base.Dispose.
                isDisposed_ = true; // set this _AFTER_ you do all the freeing
            }
            base.Dispose(disposing);
        }

        // Static ViewModelFrom
        public static PreviewInformationAreaViewModel ViewModelFrom(GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink link) {
            // A null link gives null rather than an exception.
            if (link == null)
                return null;
            else
                return (PreviewInformationAreaViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        // Collection ViewModelsFrom
        public static ObservableCollection<PreviewInformationAreaViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink> links) {
            // Null or empty input gives an empty collection, whereas LinksFrom returns null for
            // the same case.
            if (links == null || links.Count == 0)
                return new ObservableCollection<PreviewInformationAreaViewModel>();

            ObservableCollection<PreviewInformationAreaViewModel> viewModels = new ObservableCollection<PreviewInformationAreaViewModel>();

            foreach (GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink link in links) {
                PreviewInformationAreaViewModel viewModel = ViewModelFrom(link);
                // Links that resolve to no view model are skipped, so the result can be shorter
                // than the input.
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }

            return viewModels;
        }

        // Collection LinksFrom
        public static ObservableCollection<GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink> LinksFrom(ObservableCollection<PreviewInformationAreaViewModel> viewModels) {
            // Null or empty input returns null, not an empty collection.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink>();

            // Each view model's Link is cast back to the area link type, so all entries share the
            // input's order.
            foreach (PreviewInformationAreaViewModel viewModel in viewModels)
                links.Add((GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink)viewModel.Link);

            return links;
        }

        // Delegate installation
        public static void InstallDelegates() {
            // Must run before the native side constructs any area, otherwise ConstructedCallback
            // never fires and no view model exists for it.
            GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink.InstallDestructingDelegate(DestructingCallback);

            GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink.InstallRightContentItemChangedDelegate(RightContentItemChangedCallback);
            GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink.InstallLeftContentItemChangedDelegate(LeftContentItemChangedCallback);
        }

        // Delegate Callbacks
        static void ConstructedCallback(IntPtr data) {
            PreviewInformationAreaViewModel viewModel = new PreviewInformationAreaViewModel(data);
            // Keeps the view model out of garbage collection while the native object lives;
            // DestructingCallback sets this back to true before disposing.
            viewModel.AcceptsGarbageCollection = false;
        }

        static void DestructingCallback(IntPtr data) {
            // Data with no matching view model yields null, and the callback then does nothing.
            PreviewInformationAreaViewModel viewModel = (PreviewInformationAreaViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        static void RightContentItemChangedCallback(IntPtr data) {
            PreviewInformationAreaViewModel viewModel = (PreviewInformationAreaViewModel)ObjectViewModel.ViewModelFrom(data);
            // The new item is re-read from the link rather than passed in, so the change is only
            // visible after the link reports it.
            if (viewModel != null)
                viewModel.RightContentItemChanged(PreviewInformationItemViewModel.ViewModelFrom(((GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink)viewModel.Link).RightContentItem));
        }

        static void LeftContentItemChangedCallback(IntPtr data) {
            PreviewInformationAreaViewModel viewModel = (PreviewInformationAreaViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
                viewModel.LeftContentItemChanged(PreviewInformationItemViewModel.ViewModelFrom(((GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink)viewModel.Link).LeftContentItem));
        }
    }
}
