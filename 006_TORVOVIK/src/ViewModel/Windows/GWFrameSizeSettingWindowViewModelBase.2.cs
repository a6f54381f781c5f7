/*
 * Mirrors a presentation model held behind a native pointer as bindable state for the frame-size
 * settings window. Each property setter stores the value through its matching Changed method,
 * which sets the field and raises PropertyChanged, and then, for every property except
 * CanBeAspectRatioFixed, writes the value to the link. Changes made on the native side arrive
 * through static callbacks. Each callback looks the view model up from its callback data and calls
 * the same Changed method with the link's current value, so nothing is written back to the link.
 * The commands forward Commit, Cancel, Add, Edit, Remove and OpenFrameSizeEditWindow to the link.
 * InstallDelegates must run before any link callback can reach a view model, and the constructor
 * allocates the callback data those lookups resolve.
 */
using System; // IntPtr
using System.Collections.ObjectModel; // ObservableCollection<T>
using TORVOVIK.View.Interactions.Commands; // RelayCommand
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// Subclasses can override the virtual Changed methods to react to changes from either
    /// direction, because both the setters and the native callbacks pass through them.
    /// </summary>
    public abstract class GWFrameSizeSettingWindowViewModelBase : WindowViewModel
    {
        // 解放処理が実施されたかどうかを保持
        private bool isDisposed_;

        // ───────────────────────────────────────────────────────────
        // <<property>> FrameSizes プロパティ
        //
        private ObservableCollection<GWFrameSizeInfoViewModel> frameSizes_;
        public ObservableCollection<GWFrameSizeInfoViewModel> FrameSizes
        {
            get { return frameSizes_; }
            set
            {
                // For a collection, object.Equals compares references, so assigning a new
                // collection instance with the same items still counts as a change and is pushed
                // to the link.
                if (!object.Equals(frameSizes_, value))
                {
                    // The field and notification are updated before the link write, so bound views
                    // see the new value even when Link is null, as it is after Dispose.
                    FrameSizesChanged(value);
                    GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        // LinksFrom returns null for an empty collection as well as for null, so
                        // assigning an empty collection sends null to the link rather than an
                        // empty list.
                        link.FrameSizes = GWFrameSizeInfoViewModel.LinksFrom(value);
                    }
                }
            }
        }
        /// <summary>
        /// Shared by the setter and FrameSizesChangedCallback. It only stores and notifies, so a
        /// change that came from the link is not echoed back to it.
        /// </summary>
        public virtual void FrameSizesChanged(ObservableCollection<GWFrameSizeInfoViewModel> frameSizes)
        {
            frameSizes_ = frameSizes;
            RaisePropertyChanged("FrameSizes");
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> SelectedIndex プロパティ
        //
        private int selectedIndex_;
        public int SelectedIndex
        {
            get { return selectedIndex_; }
            set
            {
                // The int values are compared by value after boxing; for example, setting 2 while
                // the field already holds 2 does nothing, including no link write.
                if (!object.Equals(selectedIndex_, value))
                {
                    SelectedIndexChanged(value);
                    GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.SelectedIndex = value;
                    }
                }
            }
        }
        public virtual void SelectedIndexChanged(int selectedIndex)
        {
            selectedIndex_ = selectedIndex;
            RaisePropertyChanged("SelectedIndex");
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> FrameSizeEditWindow プロパティ
        //
        private GWFrameSizeEditWindowViewModel frameSizeEditWindow_;
        public GWFrameSizeEditWindowViewModel FrameSizeEditWindow
        {
            get { return frameSizeEditWindow_; }
            set
            {
                if (!object.Equals(frameSizeEditWindow_, value))
                {
                    FrameSizeEditWindowChanged(value);
                    GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        // A null view model sends a null link through the null-conditional
                        // operator; otherwise the view model's Link is cast to the edit window's
                        // link type.
                        link.FrameSizeEditWindow = (GWFrameSizeEditWindowPresentationModelLink)value?.Link;
                    }
                }
            }
        }
        public virtual void FrameSizeEditWindowChanged(GWFrameSizeEditWindowViewModel frameSizeEditWindow)
        {
            frameSizeEditWindow_ = frameSizeEditWindow;
            RaisePropertyChanged("FrameSizeEditWindow");
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> CanBeAspectRatioFixed プロパティ
        //
        private bool canBeAspectRatioFixed_;
        public bool CanBeAspectRatioFixed
        {
            get { return canBeAspectRatioFixed_; }
            set
            {
                // Unlike the other properties, this setter does not write to the link, so the
                // link's value reaches this object only through Initialize and
                // CanBeAspectRatioFixedChangedCallback.
                if (!object.Equals(canBeAspectRatioFixed_, value))
                {
                    CanBeAspectRatioFixedChanged(value);
                }
            }
        }
        /// <summary>
        /// This Changed method is not virtual, unlike the others, so subclasses cannot hook changes
        /// to this property.
        /// </summary>
        public void CanBeAspectRatioFixedChanged(bool canBeAspectRatioFixed)
        {
            canBeAspectRatioFixed_ = canBeAspectRatioFixed;
            RaisePropertyChanged("CanBeAspectRatioFixed");
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> HasEdited プロパティ
        //
        private bool hasEdited_;
        public bool HasEdited
        {
            get { return hasEdited_; }
            set
            {
                if (!object.Equals(hasEdited_, value))
                {
                    HasEditedChanged(value);
                    GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.HasEdited = value;
                    }
                }
            }
        }
        public virtual void HasEditedChanged(bool hasEdited)
        {
            hasEdited_ = hasEdited;
            RaisePropertyChanged("HasEdited");
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> CommitCommand プロパティ
        //
        private RelayCommand commitCommand_;
        public RelayCommand CommitCommand
        {
            get
            {
                // The command is created on first read and cached; Dispose disposes it and clears
                // the field.
                if (commitCommand_ == null)
                {
                    commitCommand_ = new RelayCommand(CommitExecute);
                }
                return commitCommand_;
            }
        }

        protected void CommitExecute(object param)
        {
            GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
            // Execution does nothing once Link is null, which Dispose sets, so invoking a command
            // after disposal has no effect on the link.
            if (link != null)
            {
                link.Commit();
            }
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> CancelCommand プロパティ
        //
        private RelayCommand cancelCommand_;
        public RelayCommand CancelCommand
        {
            get
            {
                if (cancelCommand_ == null)
                {
                    cancelCommand_ = new RelayCommand(CancelExecute);
                }
                return cancelCommand_;
            }
        }

        protected void CancelExecute(object param)
        {
            GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
            // Same forwarding pattern as CommitExecute, with the same no-op when Link is null.
            if (link != null)
            {
                link.Cancel();
            }
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> AddCommand プロパティ
        //
        private RelayCommand addCommand_;
        public RelayCommand AddCommand
        {
            get
            {
                if (addCommand_ == null)
                {
                    addCommand_ = new RelayCommand(AddExecute);
                }
                return addCommand_;
            }
        }

        protected void AddExecute(object param)
        {
            GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
            if (link != null)
            {
                link.Add();
            }
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> EditCommand プロパティ
        //
        private RelayCommand editCommand_;
        public RelayCommand EditCommand
        {
            get
            {
                if (editCommand_ == null)
                {
                    editCommand_ = new RelayCommand(EditExecute);
                }
                return editCommand_;
            }
        }

        protected void EditExecute(object param)
        {
            GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
            if (link != null)
            {
                link.Edit();
            }
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> RemoveCommand プロパティ
        //
        private RelayCommand removeCommand_;
        public RelayCommand RemoveCommand
        {
            get
            {
                if (removeCommand_ == null)
                {
                    removeCommand_ = new RelayCommand(RemoveExecute);
                }
                return removeCommand_;
            }
        }

        protected void RemoveExecute(object param)
        {
            GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
            if (link != null)
            {
                link.Remove();
            }
        }

        // ───────────────────────────────────────────────────────────
        // <<property>> OpenFrameSizeEditWindowCommand プロパティ
        //
        private RelayCommand openFrameSizeEditWindowCommand_;
        public RelayCommand OpenFrameSizeEditWindowCommand
        {
            get
            {
                if (openFrameSizeEditWindowCommand_ == null)
                {
                    openFrameSizeEditWindowCommand_ = new RelayCommand(OpenFrameSizeEditWindowExecute);
                }
                return openFrameSizeEditWindowCommand_;
            }
        }

        protected void OpenFrameSizeEditWindowExecute(object param)
        {
            GWFrameSizeSettingWindowPresentationModelLink link = (GWFrameSizeSettingWindowPresentationModelLink)Link;
            if (link != null)
            {
                link.OpenFrameSizeEditWindow();
            }
        }

        /// <summary>
        /// The pointer is wrapped in a new link, and the view model attaches itself to that link in
        /// Initialize.
        /// </summary>
        public GWFrameSizeSettingWindowViewModelBase(IntPtr presentationModel)
        {
            GWFrameSizeSettingWindowPresentationModelLink link = new GWFrameSizeSettingWindowPresentationModelLink(presentationModel);
            Initialize(link);
        }

        private void Initialize(GWFrameSizeSettingWindowPresentationModelLink link)
        {
            // Link is assigned first because every setter, command handler and callback reaches
            // the link through this property.
            Link = link;
            // The callback data stored on the link is what ViewModelFrom and the static callbacks
            // resolve back to this object through ObjectViewModel.ViewModelFrom.
            link.CallbackData = AllocCallbackData(this, link);
            // The fields are seeded directly rather than through the setters, so construction
            // raises no PropertyChanged and writes nothing back to the link.
            frameSizes_ = GWFrameSizeInfoViewModel.ViewModelsFrom(link.FrameSizes);
            selectedIndex_ = link.SelectedIndex;
            frameSizeEditWindow_ = GWFrameSizeEditWindowViewModelBase.ViewModelFrom(link.FrameSizeEditWindow);
            canBeAspectRatioFixed_ = link.CanBeAspectRatioFixed;
            hasEdited_ = link.HasEdited;
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls skip the release work, but every call still
            // reaches base.Dispose.
            if (!isDisposed_)
            {
                // Managed references and commands are dropped only when disposing is true, while
                // FreeCallbackData runs on both paths.
                if (disposing)
                {
                    frameSizes_ = null;
                    frameSizeEditWindow_ = null;
                    if (commitCommand_ != null)
                    {
                        commitCommand_.Dispose();
                        commitCommand_ = null;
                    }
                    if (cancelCommand_ != null)
                    {
                        cancelCommand_.Dispose();
                        cancelCommand_ = null;
                    }
                    if (addCommand_ != null)
                    {
                        addCommand_.Dispose();
                        addCommand_ = null;
                    }
                    if (editCommand_ != null)
                    {
                        editCommand_.Dispose();
                        editCommand_ = null;
                    }
                    if (removeCommand_ != null)
                    {
                        removeCommand_.Dispose();
                        removeCommand_ = null;
                    }
                    if (openFrameSizeEditWindowCommand_ != null)
                    {
                        openFrameSizeEditWindowCommand_.Dispose();
                        openFrameSizeEditWindowCommand_ = null;
                    }
                    selfPointer_ = null;
                    // Clearing Link turns later link writes in the setters, and every command
                    // execution, into no-ops.
                    Link = null;
                }
                // Runs whether or not disposing is true, so the callback data allocated in
                // Initialize is released on either path.
                FreeCallbackData();

                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        // ビューモデルのファクトリ
        public static GWFrameSizeSettingWindowViewModel ViewModelFrom(GWFrameSizeSettingWindowPresentationModelLink link)
        {
            // A null link gives null. Otherwise the view model is found through the link's
            // callback data, and the cast requires it to be the concrete
            // GWFrameSizeSettingWindowViewModel.
            if (link == null) return null;
            return (GWFrameSizeSettingWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }
        public static ObservableCollection<GWFrameSizeSettingWindowViewModel> ViewModelsFrom(ObservableCollection<GWFrameSizeSettingWindowPresentationModelLink> links)
        {
            // Null or empty input yields a new empty collection, not null.
            if (links == null || links.Count == 0) return new ObservableCollection<GWFrameSizeSettingWindowViewModel>();

            ObservableCollection<GWFrameSizeSettingWindowViewModel> viewModels = new ObservableCollection<GWFrameSizeSettingWindowViewModel>();
            foreach (GWFrameSizeSettingWindowPresentationModelLink link in links)
            {
                GWFrameSizeSettingWindowViewModel viewModel = ViewModelFrom(link);
                // Links whose callback data resolve to no view model are skipped; for three links
                // with one unresolved, the result holds two view models.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        // リンクのファクトリ
        public static ObservableCollection<GWFrameSizeSettingWindowPresentationModelLink> LinksFrom(ObservableCollection<GWFrameSizeSettingWindowViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input yields null here.
            if (viewModels == null || viewModels.Count == 0) return null;

            ObservableCollection<GWFrameSizeSettingWindowPresentationModelLink> links
                = new ObservableCollection<GWFrameSizeSettingWindowPresentationModelLink>();
            foreach (GWFrameSizeSettingWindowViewModel viewModel in viewModels)
            {
                // Each view model's Link is cast without a null check, so every entry must still
                // hold a link.
                links.Add((GWFrameSizeSettingWindowPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// Registers one static callback per link event. None of them holds a view model; each
        /// finds its view model again from the data pointer it receives.
        /// </summary>
        public static void InstallDelegates()
        {
            GWFrameSizeSettingWindowPresentationModelLink.InstallConstructedDelegate(
                new GWFrameSizeSettingWindowPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GWFrameSizeSettingWindowPresentationModelLink.InstallDestructingDelegate(
                new GWFrameSizeSettingWindowPresentationModelLink.CallbackDelegate(DestructingCallback));
            GWFrameSizeSettingWindowPresentationModelLink.InstallFrameSizesChangedDelegate(
                new GWFrameSizeSettingWindowPresentationModelLink.CallbackDelegate(FrameSizesChangedCallback));
            GWFrameSizeSettingWindowPresentationModelLink.InstallSelectedIndexChangedDelegate(
                new GWFrameSizeSettingWindowPresentationModelLink.CallbackDelegate(SelectedIndexChangedCallback));
            GWFrameSizeSettingWindowPresentationModelLink.InstallFrameSizeEditWindowChangedDelegate(
                new GWFrameSizeSettingWindowPresentationModelLink.CallbackDelegate(FrameSizeEditWindowChangedCallback));
            GWFrameSizeSettingWindowPresentationModelLink.InstallCanBeAspectRatioFixedChangedDelegate(
                new GWFrameSizeSettingWindowPresentationModelLink.CallbackDelegate(CanBeAspectRatioFixedChangedCallback));
            GWFrameSizeSettingWindowPresentationModelLink.InstallHasEditedChangedDelegate(
                new GWFrameSizeSettingWindowPresentationModelLink.CallbackDelegate(HasEditedChangedCallback));
        }

        /// <summary>
        /// Native construction creates the concrete view model from the data pointer, and its
        /// constructor attaches it to a new link through Initialize, so no reference is kept here.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            GWFrameSizeSettingWindowViewModel viewModel = new GWFrameSizeSettingWindowViewModel(data);
            // The flag stays false until DestructingCallback sets it to true just before disposing
            // this view model.
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            // Data that resolves to no view model is ignored, so a destruct notification without a
            // matching view model does nothing.
            GWFrameSizeSettingWindowViewModelBase viewModel = (GWFrameSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void FrameSizesChangedCallback(IntPtr data)
        {
            GWFrameSizeSettingWindowViewModelBase viewModel = (GWFrameSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The new value is read from the link rather than passed with the callback. It
                // goes through FrameSizesChanged, so it is not written back to the link.
                viewModel.FrameSizesChanged(GWFrameSizeInfoViewModel.ViewModelsFrom(((GWFrameSizeSettingWindowPresentationModelLink)viewModel.Link).FrameSizes));
            }
        }
        private static void SelectedIndexChangedCallback(IntPtr data)
        {
            GWFrameSizeSettingWindowViewModelBase viewModel = (GWFrameSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.SelectedIndexChanged(((GWFrameSizeSettingWindowPresentationModelLink)viewModel.Link).SelectedIndex);
            }
        }
        private static void FrameSizeEditWindowChangedCallback(IntPtr data)
        {
            GWFrameSizeSettingWindowViewModelBase viewModel = (GWFrameSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The edit window view model is resolved from the link's current edit window link,
                // and the setter's link write is again bypassed.
                viewModel.FrameSizeEditWindowChanged(GWFrameSizeEditWindowViewModelBase.ViewModelFrom(((GWFrameSizeSettingWindowPresentationModelLink)viewModel.Link).FrameSizeEditWindow));
            }
        }
        private static void CanBeAspectRatioFixedChangedCallback(IntPtr data)
        {
            GWFrameSizeSettingWindowViewModelBase viewModel = (GWFrameSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Same pattern: the value is read from the link and stored without a write back.
                viewModel.CanBeAspectRatioFixedChanged(((GWFrameSizeSettingWindowPresentationModelLink)viewModel.Link).CanBeAspectRatioFixed);
            }
        }
        private static void HasEditedChangedCallback(IntPtr data)
        {
            GWFrameSizeSettingWindowViewModelBase viewModel = (GWFrameSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.HasEditedChanged(((GWFrameSizeSettingWindowPresentationModelLink)viewModel.Link).HasEdited);
            }
        }
    }
}
