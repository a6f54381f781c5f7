/*
 * Mirrors a presentation model holding an Id and a Name, with its lifetime driven by link
 * callbacks. ConstructedCallback builds a view model around the presentation model pointer and
 * sets AcceptsGarbageCollection to false; DestructingCallback sets it back to true and disposes
 * the view model. Setters update the field, notify and push to the link, while the change
 * callbacks only update the field and notify.
 */
using System.Collections.ObjectModel;
using System.Windows;

using Color = System.Drawing.Color;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// Concrete and public, so ViewModelFrom and the callbacks cast the resolved object straight to
    /// this type.
    /// </summary>
    public class CenterAlignmentViewModel : ObjectViewModel
    {
        private bool isDisposed_;
        private int id_;
        private string name_;

        /// <summary>
        /// Wraps the raw presentation model pointer in a new link and initializes from it;
        /// ConstructedCallback passes its callback argument here.
        /// </summary>
        public CenterAlignmentViewModel(System.IntPtr presentationModel)
        {
            var link = new GALNENIA.ViewModel.CenterAlignmentPresentationModelLink(presentationModel);
            this.Initialize(link);
        }

        /// <summary>
        /// Callback data is allocated before Id and Name are read, so the change callbacks can
        /// already resolve this instance; fields are set directly and raise no PropertyChanged.
        /// </summary>
        private void Initialize(CenterAlignmentPresentationModelLink link)
        {
            this.Link = link;
            link.CallbackData = this.AllocCallbackData(this, link);
            this.id_ = link.Id;
            this.name_ = link.Name;
        }

        #region Dispose
        /// <summary>
        /// Same guarded cleanup as the application view model: references are cleared only when
        /// disposing, callback data is freed on the first call in either case, and base.Dispose
        /// runs every time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed_)
            {
                if (disposing)
                {
                    this.selfPointer_ = default;
                    this.Link = default;
                }
                this.FreeCallbackData();
                this.isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ViewModelFrom
        /// <summary>
        /// Null link gives null; otherwise the view model is found through the link's callback
        /// data.
        /// </summary>
        public static CenterAlignmentViewModel ViewModelFrom(CenterAlignmentPresentationModelLink link)
        {
            if (link == default)
            {
                return default;
            }
            return (CenterAlignmentViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Returns an empty collection, never null, for null or empty input, and drops links that
        /// resolve to no view model.
        /// </summary>
        public static ObservableCollection<CenterAlignmentViewModel> ViewModelsFrom(ObservableCollection<CenterAlignmentPresentationModelLink> links)
        {
            if (links == default || links.Count == 0)
            {
                return new ObservableCollection<CenterAlignmentViewModel>();
            }
            var results = new ObservableCollection<CenterAlignmentViewModel>();
            foreach (var link in links)
            {
                var viewModel = ViewModelFrom(link);
                if (viewModel != default)
                {
                    results.Add(viewModel);
                }
            }
            return results;
        }

        /// <summary>
        /// Returns null for null or empty input and adds each view model's Link as is, so a
        /// disposed view model adds a null entry.
        /// </summary>
        public static ObservableCollection<CenterAlignmentPresentationModelLink> LinksFrom(ObservableCollection<CenterAlignmentViewModel> viewModels)
        {
            if (viewModels == default || viewModels.Count == 0)
            {
                return default;
            }
            var results = new ObservableCollection<CenterAlignmentPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                results.Add((CenterAlignmentPresentationModelLink)viewModel.Link);
            }
            return results;
        }
        #endregion

        #region install Delegates
        public static void InstallDelegates()
        {
            CenterAlignmentPresentationModelLink.InstallConstructedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            CenterAlignmentPresentationModelLink.InstallDestructingDelegate(new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            CenterAlignmentPresentationModelLink.InstallIdChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IdChangedCallback));
            CenterAlignmentPresentationModelLink.InstallNameChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(NameChangedCallback));
        }

        /// <summary>
        /// Here the pointer is treated as the presentation model itself, while the other callbacks
        /// look it up as callback data. The new instance is kept in no variable beyond this call,
        /// and only DestructingCallback sets AcceptsGarbageCollection back to true.
        /// </summary>
        private static void ConstructedCallback(System.IntPtr data)
        {
            var viewModel = new CenterAlignmentViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Reverses ConstructedCallback by re-enabling collection and disposing, which frees the
        /// callback data; a pointer with no view model is ignored.
        /// </summary>
        private static void DestructingCallback(System.IntPtr data)
        {
            var viewModel = (CenterAlignmentViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != default)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void IdChangedCallback(System.IntPtr data)
        {
            var viewModel = (CenterAlignmentViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != default)
            {
                viewModel.IdChanged(((CenterAlignmentPresentationModelLink)viewModel.Link).Id);
            }
        }

        private static void NameChangedCallback(System.IntPtr data)
        {
            var viewModel = (CenterAlignmentViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != default)
            {
                viewModel.NameChanged(((CenterAlignmentPresentationModelLink)viewModel.Link).Name);
            }
        }
        #endregion

        #region member Id
        /// <summary>
        /// The setter compares, updates the field and notifies, then writes to the link if there is
        /// one.
        /// </summary>
        public int Id
        {
            get => this.id_;
            set
            {
                if (!Equals(this.id_, value))
                {
                    this.IdChanged(value);
                    var link = (CenterAlignmentPresentationModelLink)this.Link;
                    if (link != default)
                    {
                        link.Id = value;
                    }
                }
            }
        }

        /// <summary>
        /// Also the target of IdChangedCallback; it never writes to the link, so link-originated
        /// changes are not echoed back.
        /// </summary>
        public void IdChanged(int id)
        {
            this.id_ = id;
            this.RaisePropertyChanged(nameof(this.Id));
        }
        #endregion

        #region member Name
        /// <summary>
        /// Equals compares string contents, so assigning an equal string does nothing; null is
        /// accepted and passed to the link.
        /// </summary>
        public string Name
        {
            get => this.name_;
            set
            {
                if (!Equals(this.name_, value))
                {
                    this.NameChanged(value);
                    var link = (CenterAlignmentPresentationModelLink)this.Link;
                    if (link != default)
                    {
                        link.Name = value;
                    }
                }
            }
        }

        public void NameChanged(string name)
        {
            this.name_ = name;
            this.RaisePropertyChanged(nameof(this.Name));
        }
        #endregion
    }
}
