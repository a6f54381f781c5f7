/*
 * SearchTypeInfoViewModelBase wraps one presentation-model object through a
 * SearchTypeInfoPresentationModelLink and exposes its Name for binding, and
 * SearchTypeInfoViewModel is the concrete type it builds. Callbacks installed by InstallDelegates
 * create a SearchTypeInfoViewModel when the object is constructed, copy Name changes into the
 * cache, and dispose the view model on destruction. Assigning Name updates the cache, raises
 * PropertyChanged and writes through to the link.
 */
using GALNENIA.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public class SearchTypeInfoViewModel : SearchTypeInfoViewModelBase
    {
        /// <summary>
        /// Separate from the base class's flag of the same name, which guards the base cleanup.
        /// </summary>
        bool isDisposed_;

        public SearchTypeInfoViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
    }
    public abstract class SearchTypeInfoViewModelBase : ObjectViewModel
    {
        bool isDisposed_;
        /// <summary>
        /// Cached copy of the link's Name, read by the getter without going through the link.
        /// </summary>
        string name_;

        public string Name
        {
            get
            {
                return name_;
            }
            
            set
            {
                // Equal values, including null over null, are ignored; a change is cached and
                // announced first, then written to the link unless Link is null.
                if (!Object.Equals(name_, value))
                {
                    NameChanged(value);

                    SearchTypeInfoPresentationModelLink aLink = (SearchTypeInfoPresentationModelLink)Link;
                    if (aLink != null)
                        aLink.Name = value;
                }
            }
        }

        /// <summary>
        /// Skips the link, so NameChangedCallback can use it without writing the value back.
        /// </summary>
        public void NameChanged(string name)
        {
            name_ = name;
            RaisePropertyChanged("Name");
        }


        public SearchTypeInfoViewModelBase(IntPtr presentationModel)
        {
            var aLink = new SearchTypeInfoPresentationModelLink(presentationModel);
            Initialize(aLink);
        }
        /// <summary>
        /// Callback data is allocated before Name is read so callbacks can find this instance, and
        /// name_ starts as the link's value.
        /// </summary>
        void Initialize(SearchTypeInfoPresentationModelLink link)
        {
            Link = link;
            Link.CallbackData = AllocCallbackData(this, link);
            
            name_ = link.Name;
        }

        /// <summary>
        /// Managed references are cleared only when disposing, while the callback data is freed on
        /// either path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if(disposing)
                {
                    selfPointer_ = null;
                    Link = null;
                }

                FreeCallbackData();

                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cast assumes the instance is a SearchTypeInfoViewModel, the type ConstructedCallback
        /// creates.
        /// </summary>
        public static new SearchTypeInfoViewModel ViewModelFrom(SearchTypeInfoPresentationModelLink link)
        {
            if (link == null)
                return null;

            return (SearchTypeInfoViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }
        /// <summary>
        /// Null or empty input gives an empty collection, and links without a view model are
        /// dropped.
        /// </summary>
        public static ObservableCollection<SearchTypeInfoViewModel> ViewModelsFrom(ObservableCollection<SearchTypeInfoPresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
                return new ObservableCollection<SearchTypeInfoViewModel>();

            ObservableCollection<SearchTypeInfoViewModel> aViewModels = new ObservableCollection<SearchTypeInfoViewModel>();
            foreach (var aLink in links)
            {
                var aViewModel = ViewModelFrom(aLink);
                if(aViewModel != null)
                    aViewModels.Add(aViewModel);
            }
            return aViewModels;
        }
        /// <summary>
        /// A null or empty input returns null rather than an empty collection.
        /// </summary>
        public static ObservableCollection<SearchTypeInfoPresentationModelLink> LinksFrom(ObservableCollection<SearchTypeInfoViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<SearchTypeInfoPresentationModelLink> aLinks = new ObservableCollection<SearchTypeInfoPresentationModelLink>();
            foreach (var aViewModel in viewModels)
            {
                aLinks.Add((SearchTypeInfoPresentationModelLink)aViewModel.Link);
            }
            return aLinks;
        }
        
        public static void InstallDelegates()
        {
            SearchTypeInfoPresentationModelLink.InstallConstructedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            SearchTypeInfoPresentationModelLink.InstallDestructingDelegate(new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            
            SearchTypeInfoPresentationModelLink.InstallNameChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(NameChangedCallback));
        }
            
        static void ConstructedCallback(IntPtr data)
        {
            // Builds the derived type, not the abstract base, then marks it as not accepting
            // garbage collection until DestructingCallback reverses that.
            SearchTypeInfoViewModel aViewModel = new SearchTypeInfoViewModel(data);
            
            aViewModel.AcceptsGarbageCollection = false;
        }
        static void DestructingCallback(IntPtr data)
        {
            SearchTypeInfoViewModelBase aViewModel = (SearchTypeInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (aViewModel != null)
            {
                aViewModel.AcceptsGarbageCollection = true;
                aViewModel.Dispose();
            }
        }
        
        static void NameChangedCallback(IntPtr data)
        {
            // Reads Name back from the link and passes it to NameChanged, so nothing is written
            // back.
            SearchTypeInfoViewModelBase aViewModel = (SearchTypeInfoViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (aViewModel != null)
                aViewModel.NameChanged(((SearchTypeInfoPresentationModelLink)aViewModel.Link).Name);
        }
    }
}
