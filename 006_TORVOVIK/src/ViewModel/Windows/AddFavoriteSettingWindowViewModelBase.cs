/*
 * Mirrors a native presentation model for an add-favorite window as bindable properties, and sends
 * edits and OK/Cancel back to it through a link object. The constructor wraps the pointer in a
 * link, registers callback data for this instance and copies the link's current values into
 * fields. InstallDelegates registers static callbacks through which the link reports construction,
 * destruction and each property change. Each change callback finds the view model from its data
 * and calls the matching *Changed method, which stores the value and raises PropertyChanged. Name
 * and Comment can also be set from the view; their setters update the field, notify, and then
 * write the value to the link.
 */
using System;
using System.Collections.ObjectModel;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// ConstructedCallback creates the derived AddFavoriteSettingWindowViewModel, and the static
    /// lookups cast results to that type or to this base.
    /// </summary>
    public abstract class AddFavoriteSettingWindowViewModelBase : WindowViewModel
    {
        private bool isDisposed_ = false;

        private string name_ = null;
        public string Name
        {
            get { return name_; }
            set 
            {
                // Only a real change is handled: NameChanged stores the value and notifies first,
                // then the value is written to the link. That write is skipped when Link is null,
                // as it is after Dispose.
                if (!object.Equals(name_, value))
                {
                    NameChanged(value);
                    var link = (AddFavoriteSettingWindowPresentationModelLink)Link;
                    if (link != null) link.Name = value;
                }
            }
        }
        /// <summary>
        /// NameChangedCallback also calls this with the link's value. It does not write to the
        /// link, so a change that comes from the presentation model is not sent back to it.
        /// </summary>
        public void NameChanged(string name)
        {
            name_ = name;
            RaisePropertyChanged("Name");
        }

        private string imageFileName_ = null;
        /// <summary>
        /// The view can only read this; from outside it changes only through ImageFileNameChanged.
        /// </summary>
        public string ImageFileName
        {
            get { return imageFileName_; }
        }
        public void ImageFileNameChanged(string imageFileName)
        {
            imageFileName_ = imageFileName;
            RaisePropertyChanged("ImageFileName");
        }

        private DateTimeViewModel printTime_ = null;
        public DateTimeViewModel PrintTime
        {
            get { return printTime_; }
        }
        public void PrintTimeChanged(DateTimeViewModel printTime)
        {
            printTime_ = printTime;
            RaisePropertyChanged("PrintTime");
        }

        private string comment_ = null;
        public string Comment
        {
            get { return comment_; }
            set
            {
                // Same order as Name: store and notify first, then write to the link if there is
                // one.
                if (!object.Equals(comment_, value))
                {
                    CommentChanged(value);
                    var link = (AddFavoriteSettingWindowPresentationModelLink)Link;
                    if (link != null) link.Comment = value;
                }
            }
        }
        public void CommentChanged(string comment)
        {
            comment_ = comment;
            RaisePropertyChanged("Comment");
        }

        private bool isOkEnabled_ = false;
        public bool IsOkEnabled
        {
            get { return isOkEnabled_; }
        }
        public void IsOkEnabledChanged(bool isOkEnabled)
        {
            isOkEnabled_ = isOkEnabled;
            RaisePropertyChanged("IsOkEnabled");
        }

        /// <summary>
        /// A byte, so the limit ranges from 0 to 255. Initialize copies it from the link, and
        /// MaxLengthOfNameChangedCallback updates it.
        /// </summary>
        private byte maxLengthOfName_ = 0;
        public byte MaxLengthOfName
        {
            get { return maxLengthOfName_; }
        }
        public void MaxLengthOfNameChanged(byte maxLengthOfName)
        {
            maxLengthOfName_ = maxLengthOfName;
            RaisePropertyChanged("MaxLengthOfName");
        }

        private byte maxLengthOfComment_ = 0;
        public byte MaxLengthOfComment
        {
            get { return maxLengthOfComment_; }
        }
        public void MaxLengthOfCommentChanged(byte maxLengthOfComment)
        {
            maxLengthOfComment_ = maxLengthOfComment;
            RaisePropertyChanged("MaxLengthOfComment");
        }

        private RelayCommand cancelCommand_ = null;
        public RelayCommand CancelCommand
        {
            // Created on first access and cached, so every binding gets the same instance until
            // Dispose disposes it and clears the field.
            get { return cancelCommand_ ?? (cancelCommand_ = new RelayCommand(obj => CancelExecute(obj))); }
        }
        protected void CancelExecute(object param)
        {
            var link = (AddFavoriteSettingWindowPresentationModelLink)Link;
            // Does nothing once Link is null, for example after Dispose.
            if (link != null) link.Cancel();
        }

        private RelayCommand oKCommand_ = null;
        public RelayCommand OKCommand
        {
            get { return oKCommand_ ?? (oKCommand_ = new RelayCommand(obj => OKExecute(obj))); }
        }
        protected void OKExecute(object param)
        {
            var link = (AddFavoriteSettingWindowPresentationModelLink)Link;
            if (link != null) link.OK();
        }

        public AddFavoriteSettingWindowViewModelBase(IntPtr presentationModel)
        {
            var link = new AddFavoriteSettingWindowPresentationModelLink(presentationModel);
            Initialize(link);
        }

        private void Initialize(AddFavoriteSettingWindowPresentationModelLink link)
        {
            Link = link;
            // Link is assigned before the callback data is allocated from this instance and the
            // link. ViewModelFrom later passes link.CallbackData to ObjectViewModel.ViewModelFrom
            // to find this instance again.
            link.CallbackData = AllocCallbackData(this, link);

            // The fields are set directly rather than through the *Changed methods, so
            // construction raises no PropertyChanged.
            name_ = link.Name;
            imageFileName_ = link.ImageFileName;
            printTime_ = DateTimeViewModel.ViewModelFrom(link.PrintTime);
            comment_ = link.Comment;
            isOkEnabled_ = link.IsOkEnabled;
            maxLengthOfName_ = link.MaxLengthOfName;
            maxLengthOfComment_ = link.MaxLengthOfComment;
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated calls skip this cleanup, but base.Dispose is still called every time.
            if (!isDisposed_)
            {
                if (disposing)
                {
                    printTime_ = null;

                    if (cancelCommand_ != null)
                    {
                        cancelCommand_.Dispose();
                        cancelCommand_ = null;
                    }
                    if (oKCommand_ != null)
                    {
                        oKCommand_.Dispose();
                        oKCommand_ = null;
                    }

                    // Delete circular reference
                    selfPointer_ = null;
                    // Once Link is cleared, the Name and Comment setters and both command handlers
                    // stop forwarding to the link.
                    Link = null;
                }
                // Runs whether or not disposing is true, while the commands, PrintTime and Link
                // are released only when disposing.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        public static AddFavoriteSettingWindowViewModel ViewModelFrom(AddFavoriteSettingWindowPresentationModelLink link)
        {
            // A null link gives null. Otherwise the view model is resolved from the link's
            // callback data and cast to the derived type.
            if (link == null) return null;
            return (AddFavoriteSettingWindowViewModel)ObjectViewModel.ViewModelFrom(((ObjectPresentationModelLink)link).CallbackData);
        }

        public static ObservableCollection<AddFavoriteSettingWindowViewModel> ViewModelsFrom(ObservableCollection<AddFavoriteSettingWindowPresentationModelLink> links)
        {
            // Null or empty input gives an empty collection. Links with no resolvable view model
            // are skipped, so three links with one unresolved yield two items.
            if (links == null || links.Count == 0) return new ObservableCollection<AddFavoriteSettingWindowViewModel>();
            var viewModels = new ObservableCollection<AddFavoriteSettingWindowViewModel>();
            foreach (var link in links)
            {
                var viewModel = ViewModelFrom(link);
                if (viewModel != null) viewModels.Add(viewModel);
            }
            return viewModels;
        }

        public static ObservableCollection<AddFavoriteSettingWindowPresentationModelLink> LinksFrom(ObservableCollection<AddFavoriteSettingWindowViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input gives null rather than an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0) return null;
            var links = new ObservableCollection<AddFavoriteSettingWindowPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                // Link is cast as is, so a view model whose Link was cleared by Dispose adds a
                // null entry.
                links.Add((AddFavoriteSettingWindowPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// Registers the static handlers with the link. Without them, nothing here creates a view
        /// model on construction, and no change reaches an existing one.
        /// </summary>
        public static void InstallDelegates()
        {
            AddFavoriteSettingWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            AddFavoriteSettingWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            AddFavoriteSettingWindowPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
            AddFavoriteSettingWindowPresentationModelLink.InstallImageFileNameChangedDelegate(ImageFileNameChangedCallback);
            AddFavoriteSettingWindowPresentationModelLink.InstallPrintTimeChangedDelegate(PrintTimeChangedCallback);
            AddFavoriteSettingWindowPresentationModelLink.InstallCommentChangedDelegate(CommentChangedCallback);
            AddFavoriteSettingWindowPresentationModelLink.InstallIsOkEnabledChangedDelegate(IsOkEnabledChangedCallback);
            AddFavoriteSettingWindowPresentationModelLink.InstallMaxLengthOfNameChangedDelegate(MaxLengthOfNameChangedCallback);
            AddFavoriteSettingWindowPresentationModelLink.InstallMaxLengthOfCommentChangedDelegate(MaxLengthOfCommentChangedCallback);
        }

        private static void ConstructedCallback(IntPtr data)
        {
            // Here data is passed to the constructor as the presentation-model pointer, and the
            // constructor registers the new instance's callback data. No local reference is kept;
            // DestructingCallback and the change callbacks look the instance up again through
            // ObjectViewModel.ViewModelFrom.
            var viewModel = new AddFavoriteSettingWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false; // Destroy from presentation model
        }

        private static void DestructingCallback(IntPtr data)
        {
            // If no view model is found for data, the callback does nothing.
            var viewModel = (AddFavoriteSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true; // Accept garbage collection since UI component is already destructed
                viewModel.Dispose();
            }
        }

        private static void NameChangedCallback(IntPtr data)
        {
            var viewModel = (AddFavoriteSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The new value is read back from the link rather than passed in. NameChanged is
                // called instead of the setter, so the value is not written back.
                viewModel.NameChanged(((AddFavoriteSettingWindowPresentationModelLink)viewModel.Link).Name);
            }
        }

        private static void ImageFileNameChangedCallback(IntPtr data)
        {
            var viewModel = (AddFavoriteSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.ImageFileNameChanged(((AddFavoriteSettingWindowPresentationModelLink)viewModel.Link).ImageFileName);
            }
        }

        private static void PrintTimeChangedCallback(IntPtr data)
        {
            var viewModel = (AddFavoriteSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The link's PrintTime is converted with DateTimeViewModel.ViewModelFrom, the same
                // conversion Initialize uses.
                viewModel.PrintTimeChanged(DateTimeViewModel.ViewModelFrom(((AddFavoriteSettingWindowPresentationModelLink)viewModel.Link).PrintTime));
            }
        }

        private static void CommentChangedCallback(IntPtr data)
        {
            var viewModel = (AddFavoriteSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.CommentChanged(((AddFavoriteSettingWindowPresentationModelLink)viewModel.Link).Comment);
            }
        }

        private static void IsOkEnabledChangedCallback(IntPtr data)
        {
            var viewModel = (AddFavoriteSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsOkEnabledChanged(((AddFavoriteSettingWindowPresentationModelLink)viewModel.Link).IsOkEnabled);
            }
        }

        private static void MaxLengthOfNameChangedCallback(IntPtr data)
        {
            var viewModel = (AddFavoriteSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.MaxLengthOfNameChanged(((AddFavoriteSettingWindowPresentationModelLink)viewModel.Link).MaxLengthOfName);
            }
        }

        private static void MaxLengthOfCommentChangedCallback(IntPtr data)
        {
            var viewModel = (AddFavoriteSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Like the other change callbacks, this reads the value from the link, stores it
                // and notifies, without writing back.
                viewModel.MaxLengthOfCommentChanged(((AddFavoriteSettingWindowPresentationModelLink)viewModel.Link).MaxLengthOfComment);
            }
        }
    }
}
