/*
 * An abstract base that mirrors a native clip-area object's clip rectangle as a
 * RectDoubleViewModel. Construction wraps the native pointer in a link and registers this instance
 * and the link under one callback handle. It then resolves the rectangle's own view model from the
 * nested link. ClipRect is read-only to callers and changes only through ClipRectChanged, which
 * the native change callback invokes after finding the instance by handle. Every instance made by
 * ConstructedCallback is the derived ClipAreaInfoViewModel, and the static lookups cast to that
 * type.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using System.Collections.ObjectModel;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// ClipAreaInfoViewModelBaseクラスです。
    /// </summary>
    public abstract class ClipAreaInfoViewModelBase : ObjectViewModel
    {
        #region Fields

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// クリップ領域
        /// </summary>
        private RectDoubleViewModel clipRect_;
        #endregion

        #region Public properties
        /// <summary>
        /// クリップ領域を取得します。
        /// </summary>
        public RectDoubleViewModel ClipRect
        {
            get
            {
                return this.clipRect_;
            }
        }

        /// <summary>
        /// ClipRectの変更関数
        /// </summary>
        public void ClipRectChanged(RectDoubleViewModel clipRect)
        {
            // Replaces the reference and notifies bindings; nothing is written to the link, so the
            // native rectangle is left as it is.
            this.clipRect_ = clipRect;
            RaisePropertyChanged("ClipRect");
        }
        #endregion

        #region Constructor and Initializer

        /// <summary>
        /// ClipAreaInfoViewModelBaseクラスのコンストラクタです。
        /// </summary>
        public ClipAreaInfoViewModelBase(System.IntPtr presentationModel)
        {
            var link = new ClipAreaInfoPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void Initialize(ClipAreaInfoPresentationModelLink link)
        {
            // Link and callback handle are set before the rectangle is resolved. The rectangle is
            // found through its own link's view model rather than built here.
            this.Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            this.clipRect_ = RectDoubleViewModelBase.ViewModelFrom(link.ClipRect);
        }

        protected override void Dispose(bool disposing)
        {
            // The body runs once. The rectangle, self-reference and link are dropped only when
            // disposing, while the callback handle is freed on both paths.
            if (!this.isDisposed_)
            {
                if (disposing)
                {
                    this.clipRect_ = null;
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
        /// Returns the derived ClipAreaInfoViewModel, a cast that holds for instances built by
        /// ConstructedCallback; a null link gives null.
        /// </summary>
        public static ClipAreaInfoViewModel ViewModelFrom(ClipAreaInfoPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            // リンクのコールバック情報から、View Modelオブジェクトを取得
            return (ClipAreaInfoViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Null or empty input gives a new empty collection, and links whose handle resolves to
        /// nothing are left out, so the result can be shorter than the input.
        /// </summary>
        public static ObservableCollection<ClipAreaInfoViewModel> ViewModelsFrom(ObservableCollection<ClipAreaInfoPresentationModelLink> links)
        {
            if (null == links || 0 == links.Count)
            {
                return new ObservableCollection<ClipAreaInfoViewModel>();
            }

            ObservableCollection<ClipAreaInfoViewModel> viewModels = new ObservableCollection<ClipAreaInfoViewModel>();

            foreach (ClipAreaInfoPresentationModelLink link in links)
            {
                ClipAreaInfoViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Null or empty input gives null rather than an empty collection. Each element's Link is
        /// cast, so a disposed element adds null.
        /// </summary>
        public static ObservableCollection<ClipAreaInfoPresentationModelLink> LinksFrom(ObservableCollection<ClipAreaInfoViewModel> viewModels)
        {
            if (null == viewModels || 0 == viewModels.Count)
            {
                return null;
            }

            ObservableCollection<ClipAreaInfoPresentationModelLink> links = new ObservableCollection<ClipAreaInfoPresentationModelLink>();

            foreach (ClipAreaInfoViewModel viewModel in viewModels)
            {
                links.Add((ClipAreaInfoPresentationModelLink)viewModel.Link);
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
            // Handlers receive the native pointer on construction, and the callback handle for
            // destruction and rectangle changes.
            ClipAreaInfoPresentationModelLink.InstallConstructedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            ClipAreaInfoPresentationModelLink.InstallDestructingDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            ClipAreaInfoPresentationModelLink.InstallClipRectChangedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(ClipRectChangedCallback));
        }

        private static void ConstructedCallback(System.IntPtr data)
        {
            // Creates the derived type, not this abstract base, and marks it as holding a
            // self-reference until destruction.
            var viewModel = new ClipAreaInfoViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            var viewModel = (ClipAreaInfoViewModelBase)ViewModelFrom(data);
            if(viewModel != null)
            {
                // The self-reference is dropped before Dispose frees the handle that ViewModelFrom
                // just used.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void ClipRectChangedCallback(System.IntPtr data)
        {
            var viewModel = (ClipAreaInfoViewModelBase)ViewModelFrom(data);
            if(viewModel != null)
            {
                // Re-resolves the rectangle view model from the link's current ClipRect and passes
                // it to ClipRectChanged, which notifies bindings without writing back.
                viewModel.ClipRectChanged(RectDoubleViewModelBase.ViewModelFrom(((ClipAreaInfoPresentationModelLink)(viewModel.Link)).ClipRect));
            }
        }
        #endregion
    }
}
