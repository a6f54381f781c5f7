/*
 * Wraps an unmanaged item-content presentation model and mirrors its two strings, Item and
 * Content, as read-only bindable properties. InstallDelegates registers four callbacks with the
 * link type: the construction callback creates the wrapper, the destruction callback disposes it,
 * and one change callback per string re-reads that value from the link and raises its property
 * change. Initialize stores callback data on the link so that ViewModelFrom can later map a link
 * back to this wrapper.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public class ItemContentViewModel : ObjectViewModel
    {
        #region Constructor & Destructor

        /// <summary>
        /// Normally called from ConstructedCallback with the unmanaged pointer. The link is created
        /// around that pointer before any value is read.
        /// </summary>
        public ItemContentViewModel(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.ItemContentPresentationModelLink link =
                new GALNENIA.ViewModel.ItemContentPresentationModelLink(presentationModel);

            Initialize(link);
        }

        /// <summary>
        /// Link and CallbackData are set first, and then both strings are copied once. After this
        /// they change only through ItemChanged and ContentChanged.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.ItemContentPresentationModelLink link)
        {
            Link = link;
            link.CallbackData = this.AllocCallbackData(this, link);

            item_ = link.Item;
            content_ = link.Content;
        }

        /// <summary>
        /// The guarded body runs only once, but base.Dispose is called every time. selfPointer_ and
        /// Link are cleared only when disposing is true, while FreeCallbackData runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // オーナーシップがマネージド側にある
                    // 必要な子オブジェクトをDisposeする

                    // オーナーシップがアンマネージド側にある
                    // 自身への参照をクリアする
                    selfPointer_ = null;

                    // アンマネージドオブジェクトへの参照を取りはずす
                    Link = default(GALNENIA.ViewModel.ItemContentPresentationModelLink);
                }

                FreeCallbackData();

                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 他の型からItemContentViewModelを生成する
        /// </summary>
        public static ItemContentViewModel ViewModelFrom(GALNENIA.ViewModel.ItemContentPresentationModelLink link)
        {
            if (link == null)
                return null;

            // Resolves the wrapper from the callback data set in Initialize and casts it; a
            // missing wrapper gives null.
            return (ItemContentViewModel)ItemContentViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// 他の型からItemContentViewModelのコレクションを生成する
        /// </summary>
        public static ObservableCollection<ItemContentViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.ItemContentPresentationModelLink> links)
        {
            // Returns an empty collection, never null, for null or empty input, and drops links
            // that have no wrapper.
            if (links == null || links.Count == 0)
                return new ObservableCollection<ItemContentViewModel>();

            ObservableCollection<ItemContentViewModel> viewModels = new ObservableCollection<ItemContentViewModel>();
            foreach (GALNENIA.ViewModel.ItemContentPresentationModelLink link in links)
            {
                ItemContentViewModel viewModel = ItemContentViewModel.ViewModelFrom(link);
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }

            return viewModels;
        }

        /// <summary>
        /// ItemContentViewModelから他の型を生成する
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.ItemContentPresentationModelLink> LinksFrom(ObservableCollection<ItemContentViewModel> viewModels)
        {
            // Gives null for null or empty input; otherwise it returns one link per view model, in
            // the same order.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<GALNENIA.ViewModel.ItemContentPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.ItemContentPresentationModelLink>();
            foreach (ItemContentViewModel viewModel in viewModels)
                links.Add((GALNENIA.ViewModel.ItemContentPresentationModelLink)viewModel.Link);

            return links;
        }

        #endregion

        #region Initialize UnmanagedDelegate

        /// <summary>
        /// アンマネージド側からのデータ変更通知を受け取るデリゲートを登録する
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.ItemContentPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.ItemContentPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.ItemContentPresentationModelLink.InstallItemChangedDelegate(ItemChangedCallback);
            GALNENIA.ViewModel.ItemContentPresentationModelLink.InstallContentChangedDelegate(ContentChangedCallback);
        }

        #endregion

        #region Member Delegates

        /// <summary>
        /// 外側(アンマネージド)から生成された際、その参照をラップするItemContentをあらかじめ用意する
        /// 用意にはItemContentのコンストラクタが呼ばれる
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // No reference is kept here; later callbacks find this wrapper with
            // ViewModelFrom(data). AcceptsGarbageCollection stays false until DestructingCallback.
            ItemContentViewModel viewModel = new ItemContentViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// 外側(アンマネージド)から消されようとする際、ラップしているItemContentを解除する
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            // With an IntPtr argument this call reaches the pointer-based ViewModelFrom, not the
            // link overload above. The flag is set back to true before Dispose.
            ItemContentViewModel viewModel = (ItemContentViewModel)ItemContentViewModel.ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void ItemChangedCallback(IntPtr data)
        {
            // Item and Content have separate callbacks, so a change to one re-reads and notifies
            // only that string.
            ItemContentViewModel viewModel = (ItemContentViewModel)ObjectViewModel.ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.ItemChanged(((GALNENIA.ViewModel.ItemContentPresentationModelLink)viewModel.Link).Item);
            }
        }

        private static void ContentChangedCallback(IntPtr data)
        {
            ItemContentViewModel viewModel = (ItemContentViewModel)ObjectViewModel.ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.ContentChanged(((GALNENIA.ViewModel.ItemContentPresentationModelLink)viewModel.Link).Content);
            }
        }

        #endregion

        #region Properties

        private bool isDisposed_;
        
        private string item_;
		public string Item
        {
            get
            {
                return item_;
            }
        }
		/// <summary>
		/// Public and unconditional: it overwrites the cached string and raises Item even when the
		/// value is unchanged.
		/// </summary>
		public void ItemChanged(string item)
        {
            this.item_ = item;
            RaisePropertyChanged("Item");
        }

        private string content_;
		public string Content
        {
            get
            {
                return content_;
            }
        }
		/// <summary>
		/// Like ItemChanged, this raises Content on every call, whether or not the value is equal
		/// to the old one.
		/// </summary>
		public void ContentChanged(string content)
        {
            this.content_ = content;
            RaisePropertyChanged("Content");
        }

        #endregion
    }
}
