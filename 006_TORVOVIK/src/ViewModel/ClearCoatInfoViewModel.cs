/*
 * Mirrors a native clear-coat info object's name for data binding and keeps both sides in step.
 * The constructor wraps a native pointer in a link. It registers this view model and the link
 * under one callback handle, then copies the link's current name. Assigning Name updates the
 * field, raises PropertyChanged and writes through to the link. Native changes arrive instead
 * through the installed callbacks, which find the view model by its handle and call NameChanged
 * only. ConstructedCallback can only be reached from native construction after InstallDelegates
 * has registered it.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using System.Collections.ObjectModel;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// ClearCoatInfoViewModelクラスです。
    /// </summary>
    public class ClearCoatInfoViewModel : ObjectViewModel
    {
        #region Fields

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// 名称
        /// </summary>
        private string name_;
        #endregion

        #region Public properties
        /// <summary>
        /// 名称を取得説定します。
        /// </summary>
        public string Name
        {
            get
            {
                return this.name_;
            }
            set
            {
                // Equal values are ignored, so assigning the current name raises no notification
                // and makes no write to the link.
                if (!object.Equals(this.name_, value))
                {
                    // The field and notification are updated before the link write. When Link is
                    // null or not a clear-coat link, as after Dispose, the field still changes but
                    // the write is skipped.
                    NameChanged(value);
                    var link = this.Link as ClearCoatInfoPresentationModelLink;
                    if (link != null)
                    {
                        link.Name = value;
                    }
                }
            }
        }

        /// <summary>
        /// Nameの変更関数
        /// </summary>
        public void NameChanged(string name)
        {
            // Updates only the managed side; a change that must also reach the native object has
            // to go through the Name setter.
            this.name_ = name;
            RaisePropertyChanged("Name");
        }
        #endregion

        #region Constructor and Initializer

        /// <summary>
        /// ClearCoatInfoViewModelクラスのコンストラクタです。
        /// </summary>
        public ClearCoatInfoViewModel(System.IntPtr presentationModel)
        {
            // presentationModel is the native object's pointer; ConstructedCallback passes its own
            // callback argument straight through to it.
            var link = new ClearCoatInfoPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void Initialize(ClearCoatInfoPresentationModelLink link)
        {
            // Link is set and the handle is stored in link.CallbackData before the name is copied,
            // so later callbacks for this link resolve to this instance; the name is copied
            // without raising PropertyChanged.
            this.Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            this.name_ = link.Name;
        }

        protected override void Dispose(bool disposing)
        {
            // The body runs only once. Managed references are dropped only when called with
            // disposing true, but the callback handle is freed on either path. base.Dispose is
            // reached on every call, repeated ones included.
            if (!this.isDisposed_)
            {
                if (disposing)
                {
                    this.selfPointer_ = null;
                    this.Link = null;
                }

                FreeCallbackData();

                this.isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public method

        /// <summary>
        /// A null link gives null; otherwise whatever the link's callback handle resolves to is
        /// cast, which is the instance registered by Initialize.
        /// </summary>
        public static ClearCoatInfoViewModel ViewModelFrom(ClearCoatInfoPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            // リンクのコールバック情報から、View Modelオブジェクトを取得
            return (ClearCoatInfoViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Never returns null: null or empty input gives a new empty collection, and links without
        /// a view model are skipped, so three links with one unresolved give two items.
        /// </summary>
        public static ObservableCollection<ClearCoatInfoViewModel> ViewModelsFrom(ObservableCollection<ClearCoatInfoPresentationModelLink> links)
        {
            if (null == links || 0 == links.Count)
            {
                return new ObservableCollection<ClearCoatInfoViewModel>();
            }

            ObservableCollection<ClearCoatInfoViewModel> viewModels = new ObservableCollection<ClearCoatInfoViewModel>();

            foreach (ClearCoatInfoPresentationModelLink link in links)
            {
                ClearCoatInfoViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Null or empty input returns null rather than an empty collection. A disposed view model
        /// adds a null entry because Dispose clears Link, and a null element throws
        /// NullReferenceException.
        /// </summary>
        public static ObservableCollection<ClearCoatInfoPresentationModelLink> LinksFrom(ObservableCollection<ClearCoatInfoViewModel> viewModels)
        {
            if (null == viewModels || 0 == viewModels.Count)
            {
                return null;
            }

            ObservableCollection<ClearCoatInfoPresentationModelLink> links = new ObservableCollection<ClearCoatInfoPresentationModelLink>();

            foreach (ClearCoatInfoViewModel viewModel in viewModels)
            {
                links.Add((ClearCoatInfoPresentationModelLink)viewModel.Link);
            }

            return links;
        }
        #endregion

        #region Callbacks

        /// <summary>
        /// View Model, リンクオブジェクトのコールバック設定を行います。
        /// </summary>
        public static void InstallDelegates()
        {
            // Construction handlers receive the native pointer, while destruction and name-change
            // handlers receive the callback handle.
            ClearCoatInfoPresentationModelLink.InstallConstructedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            ClearCoatInfoPresentationModelLink.InstallDestructingDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            ClearCoatInfoPresentationModelLink.InstallNameChangedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(NameChangedCallback));
        }

        private static void ConstructedCallback(System.IntPtr data)
        {
            // The constructor registers the view model; AcceptsGarbageCollection false stores a
            // self-reference in selfPointer_ until the destructing callback clears it.
            var viewModel = new ClearCoatInfoViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            // A handle that resolves to nothing yields null, and the event is then ignored.
            var viewModel = (ClearCoatInfoViewModel)ViewModelFrom(data);
            if(viewModel != null)
            {
                // The self-reference is cleared before Dispose frees the callback handle that was
                // just used for the lookup.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void NameChangedCallback(System.IntPtr data)
        {
            var viewModel = (ClearCoatInfoViewModel)ViewModelFrom(data);
            if(viewModel != null)
            {
                // Calls NameChanged rather than the Name setter, so the name just read from the
                // link is not written back to it.
                viewModel.NameChanged(((ClearCoatInfoPresentationModelLink)(viewModel.Link)).Name);
            }
        }
        #endregion
    }
}
