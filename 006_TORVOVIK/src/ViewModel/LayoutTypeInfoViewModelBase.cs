/*
 * Keeps four values of a presentation-model link (Type, Name, IsOperation, IsSeparator) in sync
 * with bindable properties. Each setter updates its cached field, raises PropertyChanged through
 * the matching XChanged method and then writes the value to the link. The static callbacks go the
 * other way: they read the new value from the link and call only XChanged, so the value is not
 * written back. The constructor wraps a raw pointer in a link, stores callback data on it and
 * copies all four values. InstallDelegates registers the callbacks, and ConstructedCallback and
 * DestructingCallback switch AcceptsGarbageCollection off and on around an instance's life.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel {
    public abstract class LayoutTypeInfoViewModelBase : ObjectViewModel {
        /// <summary>
        /// Makes this class's cleanup in Dispose run at most once per instance.
        /// </summary>
        private bool						isDisposed_;
        private int							type_;
        private string						name_;
        private bool						isOperation_;
        private bool						isSeparator_;
        public int Type {
            get {
                return type_;
            }
            set {
                // object.Equals on the boxed ints means setting Type from 3 to 3 does nothing: no
                // event fires and nothing is written to the link.
                if (!object.Equals(type_, value)) {
                    TypeChanged(value);
                    // Link is read after the local update, so when it is null (Dispose clears it)
                    // the property still changes locally and raises its event, but nothing reaches
                    // the presentation model.
                    LayoutTypeInfoPresentationModelLink link = (LayoutTypeInfoPresentationModelLink)Link;
                    if (link != null) {
                        link.Type = value;
                    }
                }
            }
        }
        /// <summary>
        /// Touches only the cached field and the event, never the link, which is why
        /// TypeChangedCallback calls it instead of the setter. Because it is virtual, both the
        /// setter and the callback go through any override in a derived class.
        /// </summary>
        public virtual void TypeChanged(int type) {
            type_ = type;
            RaisePropertyChanged("Type");
        }
        public string Name {
            get {
                return name_;
            }
            set {
                // For strings object.Equals compares contents, so assigning an equal but distinct
                // string is skipped, and so is null over null.
                if (!object.Equals(name_, value)) {
                    NameChanged(value);
                    LayoutTypeInfoPresentationModelLink link = (LayoutTypeInfoPresentationModelLink)Link;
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
        public bool IsOperation {
            get {
                return isOperation_;
            }
            set {
                if (!object.Equals(isOperation_, value)) {
                    IsOperationChanged(value);
                    LayoutTypeInfoPresentationModelLink link = (LayoutTypeInfoPresentationModelLink)Link;
                    if (link != null) {
                        link.IsOperation = value;
                    }
                }
            }
        }
        public void IsOperationChanged(bool isOperation) {
            isOperation_ = isOperation;
            RaisePropertyChanged("IsOperation");
        }
        public bool IsSeparator {
            get {
                return isSeparator_;
            }
            set {
                if (!object.Equals(isSeparator_, value)) {
                    IsSeparatorChanged(value);
                    LayoutTypeInfoPresentationModelLink link = (LayoutTypeInfoPresentationModelLink)Link;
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
        public LayoutTypeInfoViewModelBase(IntPtr presentationModel) {
            LayoutTypeInfoPresentationModelLink link = new LayoutTypeInfoPresentationModelLink(presentationModel);
            Initialize(link);
        }
        /// <summary>
        /// Callback data is built from this instance and the link and stored on the link, which is
        /// what ViewModelFrom(link) reads later. The values are then copied straight into the
        /// fields, bypassing the setters, so no events fire and nothing is written back.
        /// </summary>
        private void Initialize(LayoutTypeInfoPresentationModelLink link) {
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            type_ = link.Type;
            name_ = link.Name;
            isOperation_ = link.IsOperation;
            isSeparator_ = link.IsSeparator;
        }
        /// <summary>
        /// With disposing true the managed references are cleared as well, while with false only
        /// FreeCallbackData runs. base.Dispose is still called on every call, even when this level
        /// is already done.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (!isDisposed_) {
                if (disposing) {
                    selfPointer_ = null;
                    Link = null;
                }
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// A null link gives null. Otherwise the link's CallbackData goes to the inherited
        /// ViewModelFrom overload, and the result is cast to the derived LayoutTypeInfoViewModel.
        /// </summary>
        public static LayoutTypeInfoViewModel ViewModelFrom(LayoutTypeInfoPresentationModelLink link) {
            if (link == null) {
                return null;
            }
            return (LayoutTypeInfoViewModel)ViewModelFrom(link.CallbackData);
        }
        /// <summary>
        /// Null or empty input yields a new empty collection, never null. Links that resolve to no
        /// view model are dropped: three links with one unresolved give two view models, in their
        /// original order.
        /// </summary>
        public static ObservableCollection<LayoutTypeInfoViewModel> ViewModelsFrom(ObservableCollection<LayoutTypeInfoPresentationModelLink> links) {
            if (links == null || links.Count == 0) {
                return new ObservableCollection<LayoutTypeInfoViewModel>();
            }
            ObservableCollection<LayoutTypeInfoViewModel> viewModels = new ObservableCollection<LayoutTypeInfoViewModel>();
            foreach (LayoutTypeInfoPresentationModelLink link in links) {
                LayoutTypeInfoViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        /// <summary>
        /// Unlike ViewModelsFrom, null or empty input returns null rather than an empty collection.
        /// Each view model's Link is added as it is, including a null one.
        /// </summary>
        public static ObservableCollection<LayoutTypeInfoPresentationModelLink> LinksFrom(ObservableCollection<LayoutTypeInfoViewModel> viewModels) {
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }
            ObservableCollection<LayoutTypeInfoPresentationModelLink> links = new ObservableCollection<LayoutTypeInfoPresentationModelLink>();
            foreach (LayoutTypeInfoViewModel viewModel in viewModels) {
                links.Add((LayoutTypeInfoPresentationModelLink)viewModel.Link);
            }
            return links;
        }
        /// <summary>
        /// Registers six static callbacks with the link class: construction, destruction and one
        /// per property.
        /// </summary>
        public static void InstallDelegates() {
            LayoutTypeInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            LayoutTypeInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            LayoutTypeInfoPresentationModelLink.InstallTypeChangedDelegate(TypeChangedCallback);
            LayoutTypeInfoPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
            LayoutTypeInfoPresentationModelLink.InstallIsOperationChangedDelegate(IsOperationChangedCallback);
            LayoutTypeInfoPresentationModelLink.InstallIsSeparatorChangedDelegate(IsSeparatorChangedCallback);
        }
        /// <summary>
        /// Here data is handed to the constructor as the presentation-model pointer. The
        /// constructor attaches the new instance to its link, so the local variable is not kept.
        /// </summary>
        private static void ConstructedCallback(IntPtr data) {
            LayoutTypeInfoViewModel viewModel = new LayoutTypeInfoViewModel(data);
            // ViewModel Layer is responsible for disposing all of viewmodel instances created at this delegate.
            viewModel.AcceptsGarbageCollection = false;
        }
        /// <summary>
        /// Unlike ConstructedCallback, this and the property callbacks resolve data to an existing
        /// view model and do nothing when none is found. The flag is set back to true before
        /// Dispose, undoing the false set at construction.
        /// </summary>
        private static void DestructingCallback(IntPtr data) {
            LayoutTypeInfoViewModelBase viewModel = (LayoutTypeInfoViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }
        /// <summary>
        /// Reads the fresh value from the link and applies it through TypeChanged, so a derived
        /// override runs and the link is not written again.
        /// </summary>
        private static void TypeChangedCallback(IntPtr data) {
            LayoutTypeInfoViewModelBase viewModel = (LayoutTypeInfoViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.TypeChanged(((LayoutTypeInfoPresentationModelLink)viewModel.Link).Type);
            }
        }
        private static void NameChangedCallback(IntPtr data) {
            LayoutTypeInfoViewModelBase viewModel = (LayoutTypeInfoViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.NameChanged(((LayoutTypeInfoPresentationModelLink)viewModel.Link).Name);
            }
        }
        private static void IsOperationChangedCallback(IntPtr data) {
            LayoutTypeInfoViewModelBase viewModel = (LayoutTypeInfoViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.IsOperationChanged(((LayoutTypeInfoPresentationModelLink)viewModel.Link).IsOperation);
            }
        }
        private static void IsSeparatorChangedCallback(IntPtr data) {
            LayoutTypeInfoViewModelBase viewModel = (LayoutTypeInfoViewModelBase)ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.IsSeparatorChanged(((LayoutTypeInfoPresentationModelLink)viewModel.Link).IsSeparator);
            }
        }
    }
}
