/*
 * Wraps an unmanaged exclude-area presentation model and exposes its rectangles as an
 * ObservableCollection of RectDoubleViewModel, used for binding and by the geometry code in
 * ExcludeAreaInfoViewModel. InstallDelegates registers three callbacks: the construction callback
 * builds an ExcludeAreaInfoViewModel, the destruction callback disposes it, and the change
 * callback rebuilds the collection from the link. Initialize records callback data on the link,
 * and ViewModelFrom reads it back to find the wrapper and casts it to the derived type.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public abstract class ExcludeAreaInfoViewModelBase : ObjectViewModel
    {
        #region Constructor & Destructor

        public ExcludeAreaInfoViewModelBase(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink link =
                new GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink(presentationModel);

            Initialize(link);
        }

        /// <summary>
        /// The collection is built once from the link here. Later updates replace it whole through
        /// ExcludeRectsChanged instead of editing it.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink link)
        {
            Link = link;
            link.CallbackData = this.AllocCallbackData(this, link);

            excludeRects_ = RectDoubleViewModelBase.ViewModelsFrom(link.ExcludeRects);
        }

        /// <summary>
        /// The body runs only once. Setting excludeRects_ to null means ExcludeRects reads null
        /// after disposal, so both GetGeometry overloads then return null. FreeCallbackData runs
        /// even when disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // オーナーシップがマネージド側にある
                    // 必要な子オブジェクトをDisposeする

                    /*非参照関係*/
                    excludeRects_ = null;

                    // オーナーシップがアンマネージド側にある
                    // 自身への参照をクリアする
                    selfPointer_ = null;

                    // アンマネージドオブジェクトへの参照を取りはずす
                    Link = default(GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink);
                }

                FreeCallbackData();

                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 他の型からExcludeAreaInfoViewModelを生成する
        /// </summary>
        public static ExcludeAreaInfoViewModel ViewModelFrom(GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink link)
        {
            if (link == null)
                return null;

            // The lookup goes through the callback data written in Initialize. A null result
            // passes through the cast, while a wrapper of another type makes the cast throw.
            return (ExcludeAreaInfoViewModel)ExcludeAreaInfoViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// 他の型からExcludeAreaInfoViewModelのコレクションを生成する
        /// </summary>
        public static ObservableCollection<ExcludeAreaInfoViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink> links)
        {
            // Never returns null. Null or empty input, or links without a wrapper, simply give
            // fewer or no elements.
            if (links == null || links.Count == 0)
                return new ObservableCollection<ExcludeAreaInfoViewModel>();

            ObservableCollection<ExcludeAreaInfoViewModel> viewModels = new ObservableCollection<ExcludeAreaInfoViewModel>();
            foreach (GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink link in links)
            {
                ExcludeAreaInfoViewModel viewModel = ExcludeAreaInfoViewModel.ViewModelFrom(link);
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }

            return viewModels;
        }

        /// <summary>
        /// ExcludeAreaInfoViewModelから他の型を生成する
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink> LinksFrom(ObservableCollection<ExcludeAreaInfoViewModel> viewModels)
        {
            // Null or empty input returns null, not an empty collection, so this does not mirror
            // ViewModelsFrom for empty lists.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink>();
            foreach (ExcludeAreaInfoViewModel viewModel in viewModels)
                links.Add((GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink)viewModel.Link);

            return links;
        }

        #endregion

        #region Initialize UnmanagedDelegate

        /// <summary>
        /// アンマネージド側からのデータ変更通知を受け取るデリゲートを登録する
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink.InstallExcludeRectsChangedDelegate(ExcludeRectsChangedCallback);
        }

        #endregion

        #region Member Delegates

        /// <summary>
        /// 外側(アンマネージド)から生成された際、その参照をラップするExcludeAreaInfoをあらかじめ用意する
        /// 用意にはExcludeAreaInfoのコンストラクタが呼ばれる
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // This method does not keep the wrapper; later callbacks retrieve it with
            // ViewModelFrom(data). Its AcceptsGarbageCollection stays false until
            // DestructingCallback.
            ExcludeAreaInfoViewModel viewModel = new ExcludeAreaInfoViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// 外側(アンマネージド)から消されようとする際、ラップしているExcludeAreaInfoを解除する
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            // Pointers without a wrapper are ignored. Otherwise the flag is restored to true
            // before Dispose releases the link and the callback data.
            ExcludeAreaInfoViewModelBase viewModel = (ExcludeAreaInfoViewModelBase)ExcludeAreaInfoViewModelBase.ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void ExcludeRectsChangedCallback(IntPtr data)
        {
            // The argument is an IntPtr, so this reaches the pointer-based ViewModelFrom overload.
            // On every change the list is re-read from the link and passed to ExcludeRectsChanged.
            ExcludeAreaInfoViewModelBase viewModel = (ExcludeAreaInfoViewModelBase)ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.ExcludeRectsChanged(RectDoubleViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.ExcludeAreaInfoPresentationModelLink)viewModel.Link).ExcludeRects));
            }
        }

        #endregion

        #region Properties

        private bool isDisposed_;
        
        private ObservableCollection<RectDoubleViewModel> excludeRects_;
		public ObservableCollection<RectDoubleViewModel> ExcludeRects
        {
            get
            {
                return excludeRects_;
            }
        }
		/// <summary>
		/// Swaps the collection reference and raises ExcludeRects. Views bound to the old
		/// collection's own change events get the new one only through this notification.
		/// </summary>
		public void ExcludeRectsChanged(ObservableCollection<RectDoubleViewModel> excludeRects)
        {
            this.excludeRects_ = excludeRects;
            RaisePropertyChanged("ExcludeRects");
        }

        #endregion
    }
}
