/*
 * Presents one presentation-model object, reached through a
 * MonochromeContrastyDataPresentationModelLink made from a pointer, as a bindable view model with
 * Id and Name. Callbacks registered in InstallDelegates build the view model when the object is
 * constructed, mirror its Id and Name changes into cached fields, and dispose it on destruction.
 * The public setters go the other way: they refresh the cache, raise PropertyChanged and then
 * write the value to the link. The static helpers convert between links and view models through
 * the callback data each instance allocates in Initialize.
 */
using GALNENIA.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public class MonochromeContrastyDataViewModel : ObjectViewModel
    {
        /// <summary>
        /// Keeps the cleanup in Dispose from running twice.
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
                // With a cached 7, assigning 7 is ignored; assigning 9 caches it, raises "Id",
                // then writes 9 to the link unless Link is null.
                if (!Object.Equals(id_, value))
                {
                    IdChanged(value);

                    MonochromeContrastyDataPresentationModelLink aLink = (MonochromeContrastyDataPresentationModelLink)Link;
                    if (aLink != null)
                        aLink.Id = value;
                }
            }
        }

        /// <summary>
        /// Only updates the cache and notifies, so the change callback can call it without sending
        /// the value back to the link.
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
                // Two nulls count as equal here, so replacing null with null neither notifies nor
                // writes to the link.
                if (!Object.Equals(name_, value))
                {
                    NameChanged(value);

                    MonochromeContrastyDataPresentationModelLink aLink = (MonochromeContrastyDataPresentationModelLink)Link;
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


        public MonochromeContrastyDataViewModel(IntPtr presentationModel)
        {
            var aLink = new MonochromeContrastyDataPresentationModelLink(presentationModel);
            Initialize(aLink);
        }
        /// <summary>
        /// Callback data is allocated before the fields are read so callbacks can find this
        /// instance, and the fields start as copies of the link's values.
        /// </summary>
        void Initialize(MonochromeContrastyDataPresentationModelLink link)
        {
            Link = link;
            Link.CallbackData = AllocCallbackData(this, link);
            
            id_ = link.Id;
            name_ = link.Name;
        }

        /// <summary>
        /// Managed references are cleared only when disposing; the callback data is freed on either
        /// path.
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
        /// Gives null for a null link, otherwise the instance whose callback data the link carries.
        /// </summary>
        public static new MonochromeContrastyDataViewModel ViewModelFrom(MonochromeContrastyDataPresentationModelLink link)
        {
            if (link == null)
                return null;

            return (MonochromeContrastyDataViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }
        /// <summary>
        /// Null or empty input yields a fresh empty collection; links that map to no view model are
        /// skipped, so two links in may give one view model out.
        /// </summary>
        public static ObservableCollection<MonochromeContrastyDataViewModel> ViewModelsFrom(ObservableCollection<MonochromeContrastyDataPresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
                return new ObservableCollection<MonochromeContrastyDataViewModel>();

            ObservableCollection<MonochromeContrastyDataViewModel> aViewModels = new ObservableCollection<MonochromeContrastyDataViewModel>();
            foreach (var aLink in links)
            {
                var aViewModel = ViewModelFrom(aLink);
                if(aViewModel != null)
                    aViewModels.Add(aViewModel);
            }
            return aViewModels;
        }
        /// <summary>
        /// A null or empty input returns null, not an empty collection as ViewModelsFrom does.
        /// </summary>
        public static ObservableCollection<MonochromeContrastyDataPresentationModelLink> LinksFrom(ObservableCollection<MonochromeContrastyDataViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<MonochromeContrastyDataPresentationModelLink> aLinks = new ObservableCollection<MonochromeContrastyDataPresentationModelLink>();
            foreach (var aViewModel in viewModels)
            {
                aLinks.Add((MonochromeContrastyDataPresentationModelLink)aViewModel.Link);
            }
            return aLinks;
        }
        
        /// <summary>
        /// Construction, destruction and change notifications reach this class only after these
        /// delegates are installed.
        /// </summary>
        public static void InstallDelegates()
        {
            MonochromeContrastyDataPresentationModelLink.InstallConstructedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            MonochromeContrastyDataPresentationModelLink.InstallDestructingDelegate(new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            
            MonochromeContrastyDataPresentationModelLink.InstallIdChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IdChangedCallback));
            MonochromeContrastyDataPresentationModelLink.InstallNameChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(NameChangedCallback));
        }
            
        static void ConstructedCallback(IntPtr data)
        {
            MonochromeContrastyDataViewModel aViewModel = new MonochromeContrastyDataViewModel(data);
            
            // Set to false here and back to true only in DestructingCallback, just before the
            // instance is disposed.
            aViewModel.AcceptsGarbageCollection = false;
        }
        static void DestructingCallback(IntPtr data)
        {
            MonochromeContrastyDataViewModel aViewModel = (MonochromeContrastyDataViewModel)ObjectViewModel.ViewModelFrom(data);
            if (aViewModel != null)
            {
                aViewModel.AcceptsGarbageCollection = true;
                aViewModel.Dispose();
            }
        }
        
        /// <summary>
        /// Goes through IdChanged, not the Id setter, so the value read from the link is not
        /// written back to it.
        /// </summary>
        static void IdChangedCallback(IntPtr data)
        {
            MonochromeContrastyDataViewModel aViewModel = (MonochromeContrastyDataViewModel)ObjectViewModel.ViewModelFrom(data);
            if (aViewModel != null)
                aViewModel.IdChanged(((MonochromeContrastyDataPresentationModelLink)aViewModel.Link).Id);
        }
        static void NameChangedCallback(IntPtr data)
        {
            MonochromeContrastyDataViewModel aViewModel = (MonochromeContrastyDataViewModel)ObjectViewModel.ViewModelFrom(data);
            if (aViewModel != null)
                aViewModel.NameChanged(((MonochromeContrastyDataPresentationModelLink)aViewModel.Link).Name);
        }
    }
}
