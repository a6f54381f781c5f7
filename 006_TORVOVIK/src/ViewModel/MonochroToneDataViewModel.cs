/*
 * Wraps one presentation-model object, reached through a MonochroToneDataPresentationModelLink
 * built from a pointer, as a bindable view model with Id and Name. Registered callbacks create the
 * view model when that object is constructed, copy its Id and Name changes into cached fields, and
 * dispose the view model when the object is destructed. Setters work the other way: they update
 * the cache, raise PropertyChanged, then write through to the link. The static helpers find a
 * link's view model through the callback data that Initialize allocates.
 */
using GALNENIA.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public class MonochroToneDataViewModel : ObjectViewModel
    {
        /// <summary>
        /// Lets the cleanup in Dispose run only once per instance.
        /// </summary>
        bool isDisposed_;
        int id_;
        string name_;

        public int Id
        {
            get
            {
                return id_;
            }
            
            set
            {
                // Setting 3 over a cached 5 updates the cache, raises "Id" and writes 3 to the
                // link, while setting 5 again does nothing; a null Link skips only the
                // write-through.
                if (!Object.Equals(id_, value))
                {
                    IdChanged(value);

                    MonochroToneDataPresentationModelLink aLink = (MonochroToneDataPresentationModelLink)Link;
                    if (aLink != null)
                        aLink.Id = value;
                }
            }
        }

        /// <summary>
        /// Touches only the cache and the notification, never the link, so IdChangedCallback can
        /// call it without echoing the value back.
        /// </summary>
        public void IdChanged(int id)
        {
            id_ = id;
            RaisePropertyChanged("Id");
        }

        public string Name
        {
            get
            {
                return name_;
            }
            
            set
            {
                // Object.Equals counts two nulls as equal, so assigning null over null raises
                // nothing.
                if (!Object.Equals(name_, value))
                {
                    NameChanged(value);

                    MonochroToneDataPresentationModelLink aLink = (MonochroToneDataPresentationModelLink)Link;
                    if (aLink != null)
                        aLink.Name = value;
                }
            }
        }

        public void NameChanged(string name)
        {
            name_ = name;
            RaisePropertyChanged("Name");
        }


        public MonochroToneDataViewModel(IntPtr presentationModel)
        {
            var aLink = new MonochroToneDataPresentationModelLink(presentationModel);
            Initialize(aLink);
        }
        /// <summary>
        /// Link and its callback data are set first so that callbacks can find this instance, and
        /// the fields are seeded from the link so the getters match it from the start.
        /// </summary>
        void Initialize(MonochroToneDataPresentationModelLink link)
        {
            Link = link;
            Link.CallbackData = AllocCallbackData(this, link);
            
            id_ = link.Id;
            name_ = link.Name;
        }

        /// <summary>
        /// Managed references are dropped only when disposing, while the callback data is freed in
        /// either case.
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

        public static new MonochroToneDataViewModel ViewModelFrom(MonochroToneDataPresentationModelLink link)
        {
            if (link == null)
                return null;

            return (MonochroToneDataViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }
        /// <summary>
        /// A null or empty input gives a new empty collection, and links with no view model are
        /// left out, so the result can be shorter than the input.
        /// </summary>
        public static ObservableCollection<MonochroToneDataViewModel> ViewModelsFrom(ObservableCollection<MonochroToneDataPresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
                return new ObservableCollection<MonochroToneDataViewModel>();

            ObservableCollection<MonochroToneDataViewModel> aViewModels = new ObservableCollection<MonochroToneDataViewModel>();
            foreach (var aLink in links)
            {
                var aViewModel = ViewModelFrom(aLink);
                if(aViewModel != null)
                    aViewModels.Add(aViewModel);
            }
            return aViewModels;
        }
        /// <summary>
        /// Unlike ViewModelsFrom, a null or empty input gives null here, not an empty collection.
        /// </summary>
        public static ObservableCollection<MonochroToneDataPresentationModelLink> LinksFrom(ObservableCollection<MonochroToneDataViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<MonochroToneDataPresentationModelLink> aLinks = new ObservableCollection<MonochroToneDataPresentationModelLink>();
            foreach (var aViewModel in viewModels)
            {
                aLinks.Add((MonochroToneDataPresentationModelLink)aViewModel.Link);
            }
            return aLinks;
        }
        
        /// <summary>
        /// Until this runs, construction, destruction and property changes on the
        /// presentation-model side reach no code in this class.
        /// </summary>
        public static void InstallDelegates()
        {
            MonochroToneDataPresentationModelLink.InstallConstructedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            MonochroToneDataPresentationModelLink.InstallDestructingDelegate(new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            
            MonochroToneDataPresentationModelLink.InstallIdChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IdChangedCallback));
            MonochroToneDataPresentationModelLink.InstallNameChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(NameChangedCallback));
        }
            
        static void ConstructedCallback(IntPtr data)
        {
            MonochroToneDataViewModel aViewModel = new MonochroToneDataViewModel(data);
            
            // The flag stays false until DestructingCallback sets it back to true and disposes the
            // instance.
            aViewModel.AcceptsGarbageCollection = false;
        }
        static void DestructingCallback(IntPtr data)
        {
            MonochroToneDataViewModel aViewModel = (MonochroToneDataViewModel)ObjectViewModel.ViewModelFrom(data);
            if (aViewModel != null)
            {
                aViewModel.AcceptsGarbageCollection = true;
                aViewModel.Dispose();
            }
        }
        
        /// <summary>
        /// Reads the new value back from the link and goes through IdChanged rather than the
        /// setter, so nothing is written back.
        /// </summary>
        static void IdChangedCallback(IntPtr data)
        {
            MonochroToneDataViewModel aViewModel = (MonochroToneDataViewModel)ObjectViewModel.ViewModelFrom(data);
            if (aViewModel != null)
                aViewModel.IdChanged(((MonochroToneDataPresentationModelLink)aViewModel.Link).Id);
        }
        static void NameChangedCallback(IntPtr data)
        {
            MonochroToneDataViewModel aViewModel = (MonochroToneDataViewModel)ObjectViewModel.ViewModelFrom(data);
            if (aViewModel != null)
                aViewModel.NameChanged(((MonochroToneDataPresentationModelLink)aViewModel.Link).Name);
        }
    }
}
