/*
 * Mirrors a native frame-size setting window as a bindable view model. The constructor wraps the
 * IntPtr in a GWFrameSizeSettingWindowPresentationModelLink, registers callback data, and copies
 * the caller, selection, frame-size list, edit flag and edit window from the link. Settable
 * properties update the view model first through their Changed method, then forward to the link,
 * converting collections and child view models to links. Static callbacks installed by
 * InstallDelegates read the link and call the same Changed methods without writing back.
 * SelectedIndexChanged, HasEditedChanged and FrameSizeEditWindowChanged are virtual, so a derived
 * class sees changes from either direction.
 */
#region NuGet

using System.Collections.ObjectModel;

#endregion

#region Inner Project

using GALNENIA.ViewModel.Windows;

#endregion

namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// ViewModelBase
    /// TALREDORModelBase 등을 복사해서 붙여넣기 해주신 후 Find &amp; Replace를 각각 한번씩 해주는것으로 수정해주시면 좋습니다.
    /// 본 ViewModelBase는 Toolset 내에서 DataBinding에 쓰일 ViewModelsBase 입니다.
    /// 직접적인 Binding을 지양하여주시기 바랍니다.
    /// </summary>
    public abstract class GWFrameSizeSettingWindowViewModelBase : WindowViewModel
    {
        #region IDisposable

        /// <summary>
        /// 해제상태
        /// </summary>
        private bool isDisposed_;

        #endregion

        #region Fields

        //호출한 창의 Link를 전달 받습니다.
        private int caller_;

        //선택된 Frame Size의 Index를 전달 받습니다.
        private int selectedIndex_;

        //Frame Size 리스트를 전달 받습니다.
        private ObservableCollection<GWFrameSizeInfoViewModel> frameSizes_;

        //무언가 편집 되었는지 확인하는 변수입니다.
        private bool hasEdited_;

        //설정 창을 출력해 줍니다.
        private GWFrameSizeEditWindowViewModel frameSizeEditWindow_;

        #endregion

        #region Accessors & Mutators

        /// <summary>
        /// 호출한 창의 Link를 전달 받습니다.
        /// </summary>
        public int Caller
        {
            get
            {
                return caller_;
            }
            set
            {
                // Caller is an int compared by value; writing the same number again does nothing.
                if (false == object.Equals(caller_, value))
                {
                    CallerChanged(value);

                    var gwFrameSizeSettingWindow = (this.Link as GWFrameSizeSettingWindowPresentationModelLink) as GWFrameSizeSettingWindowPresentationModelLink;

                    if (null != gwFrameSizeSettingWindow)
                    {
                        // Forwards the new value to the link; CallerChangedCallback uses
                        // CallerChanged instead, so values from the link are not sent back.
                        gwFrameSizeSettingWindow.Caller = value;
                    }
                }
            }
        }

        /// <summary>
        /// 호출한 창의 Link를 전달 받습니다. Changed
        /// </summary>
        public void CallerChanged(int caller)
        {
            caller_ = caller;

            RaisePropertyChanged("Caller");
        }

        /// <summary>
        /// 선택된 Frame Size의 Index를 전달 받습니다.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return selectedIndex_;
            }
            set
            {
                // The guard compares indices, so re-selecting the current row raises nothing and
                // does not call the virtual SelectedIndexChanged.
                if (false == object.Equals(selectedIndex_, value))
                {
                    // Called before the link write, so an override sees the new index while the
                    // presentation model still holds the old one.
                    SelectedIndexChanged(value);

                    var gwFrameSizeSettingWindow = (this.Link as GWFrameSizeSettingWindowPresentationModelLink) as GWFrameSizeSettingWindowPresentationModelLink;

                    if (null != gwFrameSizeSettingWindow)
                    {
                        gwFrameSizeSettingWindow.SelectedIndex = value;
                    }
                }
            }
        }

        /// <summary>
        /// 선택된 Frame Size의 Index를 전달 받습니다. Changed
        /// </summary>
        public virtual void SelectedIndexChanged(int selectedIndex)
        {
            // Virtual; the derived view model runs this base body first and then recomputes its
            // buttons from the stored index.
            selectedIndex_ = selectedIndex;

            RaisePropertyChanged("SelectedIndex");
        }

        /// <summary>
        /// Frame Size 리스트를 전달 받습니다.
        /// </summary>
        public ObservableCollection<GWFrameSizeInfoViewModel> FrameSizes
        {
            get
            {
                return frameSizes_;
            }
            set
            {
                // object.Equals on collections compares references, so a new collection with the
                // same items counts as a change, while edits inside the current collection do not
                // pass through here.
                if (false == object.Equals(frameSizes_, value))
                {
                    FrameSizesChanged(value);

                    var gwFrameSizeSettingWindow = (this.Link as GWFrameSizeSettingWindowPresentationModelLink) as GWFrameSizeSettingWindowPresentationModelLink;

                    if (null != gwFrameSizeSettingWindow)
                    {
                        // The presentation model receives links built from the view models, not
                        // the collection itself.
                        gwFrameSizeSettingWindow.FrameSizes = GWFrameSizeInfoViewModel.LinksFrom(value);
                    }
                }
            }
        }

        /// <summary>
        /// Frame Size 리스트를 전달 받습니다. Changed
        /// </summary>
        public void FrameSizesChanged(ObservableCollection<GWFrameSizeInfoViewModel> frameSizes)
        {
            // Stores the collection reference as given; items added to it later are not forwarded
            // to the link by this class.
            frameSizes_ = frameSizes;

            RaisePropertyChanged("FrameSizes");
        }

        /// <summary>
        /// 무언가 편집 되었는지 확인하는 변수입니다.
        /// </summary>
        public bool HasEdited
        {
            get
            {
                return hasEdited_;
            }
            set
            {
                if (false == object.Equals(hasEdited_, value))
                {
                    // HasEditedChanged is virtual and runs before the link write, so a derived
                    // class reacts to the new value first.
                    HasEditedChanged(value);

                    var gwFrameSizeSettingWindow = (this.Link as GWFrameSizeSettingWindowPresentationModelLink) as GWFrameSizeSettingWindowPresentationModelLink;

                    if (null != gwFrameSizeSettingWindow)
                    {
                        gwFrameSizeSettingWindow.HasEdited = value;
                    }
                }
            }
        }

        /// <summary>
        /// 무언가 편집 되었는지 확인하는 변수입니다. Changed
        /// </summary>
        public virtual void HasEditedChanged(bool hasEdited)
        {
            hasEdited_ = hasEdited;

            RaisePropertyChanged("HasEdited");
        }

        /// <summary>
        /// 설정 창을 출력해 줍니다.
        /// </summary>
        public GWFrameSizeEditWindowViewModel FrameSizeEditWindow
        {
            get
            {
                return frameSizeEditWindow_;
            }
            set
            {
                // Compares view model references, so two instances wrapping the same link still
                // count as different.
                if (false == object.Equals(frameSizeEditWindow_, value))
                {
                    FrameSizeEditWindowChanged(value);

                    var gwFrameSizeSettingWindow = (this.Link as GWFrameSizeSettingWindowPresentationModelLink) as GWFrameSizeSettingWindowPresentationModelLink;

                    if (null != gwFrameSizeSettingWindow)
                    {
                        // A null view model clears the link's edit window; otherwise the view
                        // model's Link is cast, which gives null if that view model was disposed.
                        gwFrameSizeSettingWindow.FrameSizeEditWindow = null != value ? value.Link as GWFrameSizeEditWindowPresentationModelLink : null;
                    }
                }
            }
        }

        /// <summary>
        /// 설정 창을 출력해 줍니다. Changed
        /// </summary>
        public virtual void FrameSizeEditWindowChanged(GWFrameSizeEditWindowViewModel frameSizeEditWindow)
        {
            // Virtual like the other two hooks and reached from both the setter and
            // FrameSizeEditWindowChangedCallback.
            frameSizeEditWindow_ = frameSizeEditWindow;

            RaisePropertyChanged("FrameSizeEditWindow");
        }

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public GWFrameSizeSettingWindowViewModelBase(System.IntPtr presentationModel)
        {
            var link = new GWFrameSizeSettingWindowPresentationModelLink(presentationModel);

            // Initialize also builds the frame-size view models from the link's list and wraps the
            // link's edit window in a new GWFrameSizeEditWindowViewModel.
            Initialize(link);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize(GWFrameSizeSettingWindowPresentationModelLink link)
        {
            //GWFrameSizeSettingWindow Link 연결
            this.Link = link;

            //GWFrameSizeSettingWindow.CallbackData 할당
            link.CallbackData = AllocCallbackData(this, link);

            #region 하위 기능 초기화

            //GWFrameSizeSettingWindow.Caller 초기화
            caller_ = link.Caller;
            //GWFrameSizeSettingWindow.SelectedIndex 초기화
            selectedIndex_ = link.SelectedIndex;
            //GWFrameSizeSettingWindow.FrameSizes 초기화
            frameSizes_ = GWFrameSizeInfoViewModel.ViewModelsFrom(link.FrameSizes);
            //GWFrameSizeSettingWindow.HasEdited 초기화
            hasEdited_ = link.HasEdited;
            //GWFrameSizeSettingWindow.FrameSizeEditWindow 초기화
            frameSizeEditWindow_ = new GWFrameSizeEditWindowViewModel(link.FrameSizeEditWindow);

            #endregion
        }

        #endregion

        #region Methods

        /// <summary>
        /// 해제상태
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (false == isDisposed_)
            {
                // The list and the edit window view model are only released on the disposing path,
                // not disposed.
                if (disposing)
                {
                    // dispose-only, i.e. non-finalizable logic

                    frameSizes_ = null;

                    frameSizeEditWindow_ = null;
                }

                // shared (dispose and finalizable) cleanup logic
                
                selfPointer_ = null;
                
                // Link is cleared on both paths, a finalizer call included, before the callback
                // data is freed.
                Link = null;

                FreeCallbackData();

                // Set after FreeCallbackData, so an exception there leaves the object marked as
                // not disposed.
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Installs delegates for existing/already constructed view models
        /// </summary>
        public static GWFrameSizeSettingWindowViewModel ViewModelFrom(GWFrameSizeSettingWindowPresentationModelLink link)
        {
            if (null == link)
                return null;

            // Cast to the derived GWFrameSizeSettingWindowViewModel, the type ConstructedCallback
            // creates.
            return ViewModelFrom(link.CallbackData) as GWFrameSizeSettingWindowViewModel;
        }

        /// <summary>
        /// Installs delegates for existing/already constructed view models
        /// </summary>
        public static ObservableCollection<GWFrameSizeSettingWindowViewModel> ViewModelsFrom(ObservableCollection<GWFrameSizeSettingWindowPresentationModelLink> links)
        {
            if (null == links || 0 == links.Count)
            {
                // Null or empty input gives a new empty collection rather than null.
                return new ObservableCollection<GWFrameSizeSettingWindowViewModel>();
            }

            ObservableCollection<GWFrameSizeSettingWindowViewModel> viewModels = new ObservableCollection<GWFrameSizeSettingWindowViewModel>();

            foreach (GWFrameSizeSettingWindowPresentationModelLink link in links)
            {
                GWFrameSizeSettingWindowViewModel viewModel = ViewModelFrom(link);

                // Unregistered links are dropped, so the result can be shorter than the input.
                if (viewModel != null)
                viewModels.Add(viewModel);
            }

            return viewModels;
        }

        /// <summary>
        /// Installs delegates for existing/already constructed view models
        /// </summary>
        public static ObservableCollection<GWFrameSizeSettingWindowPresentationModelLink> LinksFrom(ObservableCollection<GWFrameSizeSettingWindowViewModel> viewModels)
        {
            if (null == viewModels || 0 == viewModels.Count)
            {
                // Returns null, not an empty collection, for null or empty input.
                return null;
            }

            ObservableCollection<GWFrameSizeSettingWindowPresentationModelLink> links = new ObservableCollection<GWFrameSizeSettingWindowPresentationModelLink>();

            foreach (GWFrameSizeSettingWindowViewModel viewModel in viewModels)
            {
                // A disposed view model contributes a null link.
                links.Add(viewModel.Link as GWFrameSizeSettingWindowPresentationModelLink);
            }

            return links;
        }

        /// <summary>
        /// Installs delegates for existing/already constructed view models
        /// </summary>
        public static void InstallDelegates()
        {
            //GWFrameSizeSettingWindow Constructed Callback
            GWFrameSizeSettingWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            //GWFrameSizeSettingWindow Destructing Callback
            GWFrameSizeSettingWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            //GWFrameSizeSettingWindow.Caller Changed Callback
            GWFrameSizeSettingWindowPresentationModelLink.InstallCallerChangedDelegate(CallerChangedCallback);
            //GWFrameSizeSettingWindow.SelectedIndex Changed Callback
            GWFrameSizeSettingWindowPresentationModelLink.InstallSelectedIndexChangedDelegate(SelectedIndexChangedCallback);
            //GWFrameSizeSettingWindow.FrameSizes Changed Callback
            GWFrameSizeSettingWindowPresentationModelLink.InstallFrameSizesChangedDelegate(FrameSizesChangedCallback);
            //GWFrameSizeSettingWindow.HasEdited Changed Callback
            GWFrameSizeSettingWindowPresentationModelLink.InstallHasEditedChangedDelegate(HasEditedChangedCallback);
            //GWFrameSizeSettingWindow.FrameSizeEditWindow Changed Callback
            GWFrameSizeSettingWindowPresentationModelLink.InstallFrameSizeEditWindowChangedDelegate(FrameSizeEditWindowChangedCallback);
        }

        #endregion

        #region Callbacks

        #region Constructed Callback

        /// <summary>
        /// Constructed Callback
        /// </summary> 
        private static void ConstructedCallback(System.IntPtr data)
        {
            // The instance is reached later only through the callback data registered in its
            // constructor; AcceptsGarbageCollection stays false until DestructingCallback.
            new GWFrameSizeSettingWindowViewModel(data).AcceptsGarbageCollection = false;
        }
        
        #endregion

        #region Destructing Callback

        /// <summary>
        /// Destructing Callback
        /// </summary> 
        private static void DestructingCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeSettingWindowViewModelBase;

            if (null != viewModel)
            {
                // Re-enables collection, then disposes, which clears Link and frees the callback
                // data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        #endregion

        #region Caller Changed Callback

        /// <summary>
        /// Caller Changed Callback
        /// </summary>
        private static void CallerChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeSettingWindowViewModelBase;

            if (null != viewModel)
            {
                // Reads Caller back from the link and stores it without another write.
                viewModel.CallerChanged((viewModel.Link as GWFrameSizeSettingWindowPresentationModelLink).Caller);
            }
        }

        #endregion

        #region SelectedIndex Changed Callback

        /// <summary>
        /// SelectedIndex Changed Callback
        /// </summary>
        private static void SelectedIndexChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeSettingWindowViewModelBase;

            if (null != viewModel)
            {
                // Goes through the virtual SelectedIndexChanged, so the derived view model updates
                // its buttons for selections made on the presentation-model side too.
                viewModel.SelectedIndexChanged((viewModel.Link as GWFrameSizeSettingWindowPresentationModelLink).SelectedIndex);
            }
        }

        #endregion

        #region FrameSizes Changed Callback

        /// <summary>
        /// FrameSizes Changed Callback
        /// </summary>
        private static void FrameSizesChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeSettingWindowViewModelBase;

            if (null != viewModel)
            {
                // Builds a new collection from the link's list on every call, so FrameSizes gets a
                // new reference and PropertyChanged is raised even if the items are the same.
                viewModel.FrameSizesChanged(GWFrameSizeInfoViewModel.ViewModelsFrom((viewModel.Link as GWFrameSizeSettingWindowPresentationModelLink).FrameSizes));
            }
        }

        #endregion

        #region HasEdited Changed Callback

        /// <summary>
        /// HasEdited Changed Callback
        /// </summary>
        private static void HasEditedChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeSettingWindowViewModelBase;

            if (null != viewModel)
            {
                // HasEdited from the link passes through the virtual hook, so the derived commit
                // flag follows it.
                viewModel.HasEditedChanged((viewModel.Link as GWFrameSizeSettingWindowPresentationModelLink).HasEdited);
            }
        }

        #endregion

        #region FrameSizeEditWindow Changed Callback

        /// <summary>
        /// FrameSizeEditWindow Changed Callback
        /// </summary>
        private static void FrameSizeEditWindowChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeSettingWindowViewModelBase;

            if (null != viewModel)
            {
                // Each call wraps the link's edit window in a new GWFrameSizeEditWindowViewModel
                // instead of looking up one already registered for that link.
                viewModel.FrameSizeEditWindowChanged(new GWFrameSizeEditWindowViewModel((viewModel.Link as GWFrameSizeSettingWindowPresentationModelLink).FrameSizeEditWindow as GWFrameSizeEditWindowPresentationModelLink));
            }
        }

        #endregion

        #endregion
    }
}
