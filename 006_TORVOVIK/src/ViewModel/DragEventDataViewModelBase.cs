/*
 * Mirrors the fields of a drag event held by a GALNENIA presentation model link into a bindable
 * view model. The constructor creates a new link, registers this object as its callback data and
 * copies each field from it. A property setter updates the local field, raises PropertyChanged and
 * then pushes the value to the link. Changes coming from the link arrive through the static
 * callbacks registered by InstallDelegates. Each callback finds the view model from its pointer
 * and calls the matching ...Changed method, which refreshes the local copy without writing back.
 */
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public abstract class DragEventDataViewModelBase : ObjectViewModel
    {
        /// <summary>
        /// Each instance creates its own link rather than taking one as an argument, and Initialize
        /// then binds the two together.
        /// </summary>
        public DragEventDataViewModelBase()
        {
            var link = new GALNENIA.ViewModel.DragEventDataPresentationModelLink();
            Initialize(link);
        }

        /// <summary>
        /// The callback data from AllocCallbackData is stored on the link before any field is
        /// copied, and ViewModelFrom(link) reads it back to return this instance. The fields are
        /// assigned directly rather than through the setters, so construction raises no
        /// PropertyChanged and writes nothing back to the link.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.DragEventDataPresentationModelLink link)
        {
            Link = link;

            link.CallbackData = AllocCallbackData(this, link);

            // Position is the only field wrapped in its own view model, looked up from the link's
            // point link; the others are taken as the link returns them.
            position_ = PointDoubleViewModel.ViewModelFrom(link.Position);
            sourceType_ = link.SourceType;
            files_ = link.Files;
            itemIndexes_ = link.ItemIndexes;
            itemImageIds_ = link.ItemImageIds;
            validItemIndexes_ = link.ValidItemIndexes;
            dropIndex_ = link.DropIndex;
            allowedEffects_ = link.AllowedEffects;
            effects_ = link.Effects;
        }

        #region Dispose
        /// <summary>
        /// Managed references are cleared only when disposing is true, but FreeCallbackData runs on
        /// both paths. isDisposed_ keeps that from happening twice, while base.Dispose is still
        /// called on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    position_ = null;

                    selfPointer_ = null;
                    Link = null;
                }

                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        private bool isDisposed_;
        #endregion // Dispose

        /// <summary>
        /// Returns null for a null link. Otherwise it resolves the view model from the link's
        /// CallbackData, which must hold a DragEventDataViewModel for the cast to succeed.
        /// </summary>
        public static DragEventDataViewModel ViewModelFrom(GALNENIA.ViewModel.DragEventDataPresentationModelLink link)
        {
            if (link == null)
                return null;
            return (DragEventDataViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Null or empty input gives a new empty collection, not null. Links that resolve to null
        /// are skipped, so three links with one unresolved give two view models.
        /// </summary>
        public static ObservableCollection<DragEventDataViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.DragEventDataPresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
                return new ObservableCollection<DragEventDataViewModel>();
            var models = new ObservableCollection<DragEventDataViewModel>();
            foreach (var link in links)
            {
                var model = ViewModelFrom(link);
                if (model != null)
                    models.Add(model);
            }
            return models;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, null or empty input returns null rather than an empty collection;
        /// otherwise each item's Link is cast to the drag-event link type in input order.
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.DragEventDataPresentationModelLink> LinksFrom(ObservableCollection<DragEventDataViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
                return null;
            var links = new ObservableCollection<GALNENIA.ViewModel.DragEventDataPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                links.Add((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        #region Properties
        public PointDoubleViewModel Position
        {
            get
            {
                return position_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                // Reassigning the same value raises nothing. When Link is null the field and
                // notification still change but nothing reaches the link, and a null value is
                // pushed as a null point link.
                if (!object.Equals(position_, value))
                {
                    PositionChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.Position = (GALNENIA.ViewModel.PointDoublePresentationModelLink)value?.Link;
                }
            }
        }

        /// <summary>
        /// Updates only the local field and raises PropertyChanged, never writing to the link,
        /// which is why the link callbacks can call it without echoing the value back.
        /// </summary>
        public void PositionChanged(PointDoubleViewModel position)
        {
            position_ = position;
            RaisePropertyChanged("Position");
        }

        public int SourceType
        {
            get
            {
                return sourceType_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                // Ints compare by value: setting 5 when 5 is held does nothing, while a different
                // value is stored, announced and then written to the link.
                if (!sourceType_.Equals(value))
                {
                    SourceTypeChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.SourceType = value;
                }
            }
        }

        public void SourceTypeChanged(int sourceType)
        {
            sourceType_ = sourceType;
            RaisePropertyChanged("SourceType");
        }

        public ObservableCollection<string> Files
        {
            get
            {
                return files_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                // ObservableCollection does not override Equals, so this is a reference
                // comparison. A different collection with the same items counts as a change, while
                // editing the current collection in place never passes through this setter.
                if (!object.Equals(files_, value))
                {
                    FilesChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.Files = value;
                }
            }
        }

        public void FilesChanged(ObservableCollection<string> files)
        {
            files_ = files;
            RaisePropertyChanged("Files");
        }

        public ObservableCollection<int> ItemIndexes
        {
            get
            {
                return itemIndexes_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                // Same reference check and order as Files: local field and notification first,
                // link second.
                if (!object.Equals(itemIndexes_, value))
                {
                    ItemIndexesChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.ItemIndexes = value;
                }
            }
        }

        public void ItemIndexesChanged(ObservableCollection<int> itemIndexes)
        {
            itemIndexes_ = itemIndexes;
            RaisePropertyChanged("ItemIndexes");
        }

        public ObservableCollection<int> ItemImageIds
        {
            get
            {
                return itemImageIds_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                // Same reference check and order as Files: local field and notification first,
                // link second.
                if (!object.Equals(itemImageIds_, value))
                {
                    ItemImageIdsChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.ItemImageIds = value;
                }
            }
        }

        public void ItemImageIdsChanged(ObservableCollection<int> itemImageIds)
        {
            itemImageIds_ = itemImageIds;
            RaisePropertyChanged("ItemImageIds");
        }

        public ObservableCollection<int> ValidItemIndexes
        {
            get
            {
                return validItemIndexes_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                // Same reference check and order as Files: local field and notification first,
                // link second.
                if (!object.Equals(validItemIndexes_, value))
                {
                    ValidItemIndexesChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.ValidItemIndexes = value;
                }
            }
        }

        public void ValidItemIndexesChanged(ObservableCollection<int> validItemIndexes)
        {
            validItemIndexes_ = validItemIndexes;
            RaisePropertyChanged("ValidItemIndexes");
        }

        public int DropIndex
        {
            get
            {
                return dropIndex_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                // Compared by value like SourceType; only a different index is stored, announced
                // and written to the link.
                if (!dropIndex_.Equals(value))
                {
                    DropIndexChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.DropIndex = value;
                }
            }
        }

        public void DropIndexChanged(int dropIndex)
        {
            dropIndex_ = dropIndex;
            RaisePropertyChanged("DropIndex");
        }

        public int AllowedEffects
        {
            get
            {
                return allowedEffects_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                if (!allowedEffects_.Equals(value))
                {
                    AllowedEffectsChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.AllowedEffects = value;
                }
            }
        }

        public void AllowedEffectsChanged(int allowedEffects)
        {
            allowedEffects_ = allowedEffects;
            RaisePropertyChanged("AllowedEffects");
        }

        public int Effects
        {
            get
            {
                return effects_;
            }
            set
            {
                var presentationModelLink = (GALNENIA.ViewModel.DragEventDataPresentationModelLink)Link;
                if (!effects_.Equals(value))
                {
                    EffectsChanged(value);
                    if (presentationModelLink != null)
                        presentationModelLink.Effects = value;
                }
            }
        }

        public void EffectsChanged(int effects)
        {
            effects_ = effects;
            RaisePropertyChanged("Effects");
        }

        #endregion // Properties

        #region Static Methods

        /// <summary>
        /// Registers one static callback per mirrored property, nine in all, on the link type. None
        /// of them are tied to an instance, and link-side changes reach a view model only through
        /// the callbacks registered here.
        /// </summary>
        static public void InstallDelegates()
        {
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallPositionChangedDelegate(
                PositionChangedCallback);
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallSourceTypeChangedDelegate(
                SourceTypeChangedCallback);
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallFilesChangedDelegate(
                FilesChangedCallback);
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallItemIndexesChangedDelegate(
                ItemIndexesChangedCallback);
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallItemImageIdsChangedDelegate(
                ItemImageIdsChangedCallback);
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallValidItemIndexesChangedDelegate(
                ValidItemIndexesChangedCallback);
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallDropIndexChangedDelegate(
                DropIndexChangedCallback);
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallAllowedEffectsChangedDelegate(
                AllowedEffectsChangedCallback);
            GALNENIA.ViewModel.DragEventDataPresentationModelLink.InstallEffectsChangedDelegate(
                EffectsChangedCallback);
        }

        #region Callback Delegates
        /// <summary>
        /// Each callback resolves the view model from the pointer it receives and does nothing when
        /// that gives null. It then reads the current value from the view model's own link, not
        /// from the pointer, and passes it to the ...Changed method.
        /// </summary>
        static private void PositionChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.PositionChanged(
                    PointDoubleViewModel.ViewModelFrom(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).Position));
        }

        static private void SourceTypeChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.SourceTypeChanged(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).SourceType);
        }

        /// <summary>
        /// The collection goes straight to FilesChanged, bypassing the setter's reference check, so
        /// the notification is raised even when the link returns the same collection.
        /// </summary>
        static private void FilesChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.FilesChanged(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).Files);
        }

        static private void ItemIndexesChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.ItemIndexesChanged(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).ItemIndexes);
        }

        static private void ItemImageIdsChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.ItemImageIdsChanged(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).ItemImageIds);
        }

        static private void ValidItemIndexesChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.ValidItemIndexesChanged(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).ValidItemIndexes);
        }

        static private void DropIndexChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.DropIndexChanged(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).DropIndex);
        }

        static private void AllowedEffectsChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.AllowedEffectsChanged(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).AllowedEffects);
        }

        static private void EffectsChangedCallback(System.IntPtr data)
        {
            var viewModel = (DragEventDataViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.EffectsChanged(((GALNENIA.ViewModel.DragEventDataPresentationModelLink)viewModel.Link).Effects);
        }
        #endregion // Callback Delegates

        #endregion // Static Methods

        #region Member Variables
        /// <summary>
        /// Getters read only these copies, so they reflect the link only as far as the constructor
        /// and the callbacks have refreshed them.
        /// </summary>
        private PointDoubleViewModel position_;
        private int sourceType_;
        private ObservableCollection<string> files_;
        private ObservableCollection<int> itemIndexes_;
        private ObservableCollection<int> itemImageIds_;
        private ObservableCollection<int> validItemIndexes_;
        private int dropIndex_ = -1;
        private int allowedEffects_;
        private int effects_;
        #endregion // Member Variables
    }
}
