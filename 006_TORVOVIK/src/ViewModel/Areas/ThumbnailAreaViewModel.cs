/*
 * Mirrors the state of a thumbnail area presentation model in a WPF view model, kept in sync in
 * both directions through a link object that wraps a native pointer. Setters write the local
 * field, raise a change notice and push the value to the link, while static callbacks installed by
 * InstallDelegates read new values from the link and update only the local side.
 * ConstructedCallback creates the view model for a new presentation model, and DestructingCallback
 * disposes it. The derived class adds list selection handling, and the base class also exposes
 * drag commands that forward drag data to the link and converts between view models and links.
 */
using System.Windows.Controls;
using System.Linq;

namespace TORVOVIK.ViewModel.Areas
{
    /// <summary>サムネイルエリアビューモデルクラス</summary>
    public class ThumbnailAreaViewModel : ThumbnailAreaViewModelBase, System.IDisposable
    {
        /// <summary>破棄確認</summary>
        private bool isDisposed_ = false;

        #region コンストラクタ・デストラクタ

        /// <summary>コンストラクタ</summary>
        /// <param name="presentationModel">参照するPSPのビューモデルへのポインタ</param>
        public ThumbnailAreaViewModel(System.IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>デストラクタ実装</summary>
        /// <param name="disposing">破棄要求フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // まだ破棄していない場合
            if (!isDisposed_)
            {
                // 破棄済み設定
                isDisposed_ = true;
            }

            // This flag is the derived class's own private field, separate from the base field of
            // the same name; all resource release happens in the base Dispose.
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>サムネイルリスト表示文字変更ハンドラ</summary>
        public void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 選択処理
            var removedViewModels = e.RemovedItems.Cast<ThumbnailItemViewModel>().ToList();
            // With single selection and fewer added than removed items, for example 0 added and 1
            // removed, the removed items keep their IsSelected value and only raise a change
            // notice. A switch from A to B gives 1 added and 1 removed, so it takes the else
            // branch.
            if (this.IsSingleSelect && e.AddedItems.Count < e.RemovedItems.Count)
            {
                // 選択変更通知
                foreach (var viewModel in removedViewModels)
                {
                    // IsSelected itself stays unchanged here; bindings are only told to read it
                    // again.
                    viewModel.RaiseIsSelectedChanged();
                }
            }
            else
            {
                // 非選択に変更
                foreach (var viewModel in removedViewModels)
                {
                    // Removed items are cleared first, so an item that is both removed and added
                    // in one event ends up selected.
                    viewModel.IsSelected = false;
                }

                // 選択に変更
                var addedViewModels = e.AddedItems.Cast<ThumbnailItemViewModel>();
                foreach (var viewModel in addedViewModels)
                {
                    // The Cast throws if the list holds items of any other type than
                    // ThumbnailItemViewModel.
                    viewModel.IsSelected = true;
                }
            }
        }
    }

    /// <summary>ベースとなるサムネイルエリアビューモデルクラス</summary>
    public abstract class ThumbnailAreaViewModelBase : ViewViewModel
    {
        #region 公開プロパティ

        #region サムネイルアイテムリスト

        /// <summary>サムネイルアイテムリスト変更ハンドラ</summary>
        /// <param name="arrangedThumbnailItems">変換後サムネイルアイテムリスト</param>
        public void ArrangedThumbnailItemsChanged(System.Collections.ObjectModel.ObservableCollection<ThumbnailItemViewModel> arrangedThumbnailItems)
        {
            // Sets the field and raises the notice without writing to the link; the setter and the
            // link callback share it, so a change coming from the link is not sent back to it.
            arrangedThumbnailItems_ = arrangedThumbnailItems;
            RaisePropertyChanged("ArrangedThumbnailItems");
        }

        /// <summary>サムネイルアイテムリスト取得/設定</summary>
        public System.Collections.ObjectModel.ObservableCollection<ThumbnailItemViewModel> ArrangedThumbnailItems
        {
            get { return arrangedThumbnailItems_; }

            set
            {
                // For collections this is reference equality, so a new collection with the same
                // items still counts as a change and is pushed to the link.
                if (!System.Object.Equals(arrangedThumbnailItems_, value))
                {
                    ArrangedThumbnailItemsChanged(value);

                    // 変更を通知
                    var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The view model list is turned into a list of links through
                        // ThumbnailItemViewModel.LinksFrom before it is written to the link.
                        link.ArrangedThumbnailItems =
                            ThumbnailItemViewModel.LinksFrom(value);
                    }
                }
            }
        }
        #endregion

        #region 1画像当りのサムネイル個数（0は制限なし）

        /// <summary>1画像当りのサムネイル個数（0は制限なし）変更ハンドラ</summary>
        /// <param name="maxCountPerImage">1画像当りのサムネイル個数（0は制限なし）</param>
        public void MaxCountPerImageChanged(uint maxCountPerImage)
        {
            // Zero is stored like any other value here; nothing in this class reads the limit.
            maxCountPerImage_ = maxCountPerImage;
            RaisePropertyChanged("MaxCountPerImage");
        }

        /// <summary>1画像当りのサムネイル個数（0は制限なし）取得/設定</summary>
        public uint MaxCountPerImage
        {
            get { return maxCountPerImage_; }

            set
            {
                // Both values are boxed uints, so the comparison is by value and setting the same
                // count does nothing.
                if (!System.Object.Equals(maxCountPerImage_, value))
                {
                    MaxCountPerImageChanged(value);

                    // 変更を通知
                    var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.MaxCountPerImage = value;
                    }
                }
            }
        }
        #endregion

        #region 展開許可

        /// <summary>展開許可変更ハンドラ</summary>
        /// <param name="isDeployed">展開許可</param>
        public void IsDeployedChanged(bool isDeployed)
        {
            // Used by the IsDeployed setter and by IsDeployedChangedCallback.
            isDeployed_ = isDeployed;
            RaisePropertyChanged("IsDeployed");
        }

        /// <summary>展開許可取得/設定</summary>
        public bool IsDeployed
        {
            get { return isDeployed_; }

            set
            {
                // Setting the current value does nothing and writes nothing to the link.
                if (!System.Object.Equals(isDeployed_, value))
                {
                    IsDeployedChanged(value);

                    // 変更を通知
                    var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.IsDeployed = value;
                    }
                }
            }
        }
        #endregion

        #region 単一選択制限状態

        /// <summary>単一選択制限状態変更ハンドラ</summary>
        /// <param name="isSingleSelect">単一選択制限状態</param>
        public void IsSingleSelectChanged(bool isSingleSelect)
        {
            // This property has no setter, so this handler, called from the link callback, is the
            // only way it changes after Initialize.
            isSingleSelect_ = isSingleSelect;
            RaisePropertyChanged("IsSingleSelect");
        }

        /// <summary>単一選択制限状態取得</summary>
        public bool IsSingleSelect
        {
            // Read by SelectionChanged to decide whether deselected items are cleared.
            get { return isSingleSelect_; }
        }
        #endregion

        #region ソート可能

        /// <summary>ソート可能変更ハンドラ</summary>
        /// <param name="canSort">ソート可能</param>
        public void CanSortChanged(bool canSort)
        {
            // Like IsSingleSelect, only the link callback changes this value after Initialize.
            canSort_ = canSort;
            RaisePropertyChanged("CanSort");
        }

        /// <summary>ソート可能取得</summary>
        public bool CanSort
        {
            get { return canSort_; }
        }
        #endregion

        #region サムネイルの登録モード

        /// <summary>サムネイルの登録モード変更ハンドラ</summary>
        /// <param name="thumbnailAddingMode">サムネイルの登録モード</param>
        public void ThumbnailAddingModeChanged(int thumbnailAddingMode)
        {
            // The mode value is stored as a plain integer; this class gives no meaning to its
            // values.
            thumbnailAddingMode_ = thumbnailAddingMode;
            RaisePropertyChanged("ThumbnailAddingMode");
        }

        /// <summary>サムネイルの登録モード取得/設定</summary>
        public int ThumbnailAddingMode
        {
            get { return thumbnailAddingMode_; }

            set
            {
                // This setter updates the local field and its notification, then writes the link.
                if (!System.Object.Equals(thumbnailAddingMode_, value))
                {
                    // Notifies bindings before the value reaches the link.
                    ThumbnailAddingModeChanged(value);

                    // 変更を通知
                    var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.ThumbnailAddingMode = value;
                    }
                }
            }
        }
        #endregion

        #region アイテムドラッグ準備コマンド取得

        /// <summary>アイテムドラッグ準備コマンド取得</summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand
            DraggingPrepareCommand
        {
            get
            {
                // Built on first read and cached; Dispose releases it and clears the field.
                return draggingPrepareCommand_ ??
                    (draggingPrepareCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            DraggingPrepareExecute
                        )
                    );
            }
        }

        /// <summary>アイテムドラッグ準備処理実装</summary>
        /// <param name="param">ドラッグデータビューモデル</param>
        protected void DraggingPrepareExecute(object param)
        {
            // ビューモデルからリンクを取得
            var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)Link;
            if (link != null)
            {
                // A null parameter passes a null link to the presentation model through the
                // null-conditional; any other type than DragEventDataViewModel throws an invalid
                // cast exception.
                link.DraggingPrepare(
                    (GALNENIA.ViewModel.DragEventDataPresentationModelLink)((DragEventDataViewModel)param)?.Link);
            }
        }
        #endregion

        #region ドラッグ中

        /// <summary>ドラッグ中取得</summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand
            DraggingOverCommand
        {
            get
            {
                return draggingOverCommand_ ??
                    (draggingOverCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            DraggingOverExecute
                        )
                    );
            }
        }

        /// <summary>ドラッグ中処理実装</summary>
        /// <param name="param">ドラッグデータビューモデル</param>
        protected void DraggingOverExecute(object param)
        {
            // ビューモデルからリンクを取得
            var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)Link;
            if (link != null)
            {
                // Forwards drag data in the same way as DraggingPrepareExecute, calling
                // DraggingOver on the link.
                link.DraggingOver(
                    (GALNENIA.ViewModel.DragEventDataPresentationModelLink)((DragEventDataViewModel)param)?.Link);
            }
        }
        #endregion

        #region ドロップ処理採用取得

        /// <summary>ドロップ処理採用取得</summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand
            AcceptDropCommand
        {
            get
            {
                return acceptDropCommand_ ??
                    (acceptDropCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            AcceptDropExecute
                        )
                    );
            }
        }

        /// <summary>ドロップ処理採用処理実装</summary>
        /// <param name="param">ドラッグデータビューモデル</param>
        protected void AcceptDropExecute(object param)
        {
            // ビューモデルからリンクを取得
            var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)Link;
            if (link != null)
            {
                // Forwards drop data in the same way, calling AcceptDrop on the link.
                link.AcceptDrop(
                    (GALNENIA.ViewModel.DragEventDataPresentationModelLink)((DragEventDataViewModel)param)?.Link);
            }
        }
        #endregion

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>コンストラクタ</summary>
        /// <param name="presentationModel">参照するPSPのビューモデルへのポインタ</param>
        public ThumbnailAreaViewModelBase(System.IntPtr presentationModel)
        {
            // プレゼンテーションモデルの参照をラップする
            var link =
                new GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink(presentationModel);

            // 初期化
            Initialize(link);
        }

        /// <summary>インスタンス初期化</summary>
        ///<param name="link">ベースのビューモデルリンク</param>
        private void Initialize(
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink link)
        {
            // リンクを保持
            Link = link;

            // CallbackDataを割り当てる
            link.CallbackData = AllocCallbackData(this, link);

            // 変更通知データ
            arrangedThumbnailItems_ = ThumbnailItemViewModel.ViewModelsFrom(link.ArrangedThumbnailItems);
            // All mirrored fields are seeded from the link, so getters return the presentation
            // model's values before any change callback.
            maxCountPerImage_ = link.MaxCountPerImage;
            isDeployed_ = link.IsDeployed;
            isSingleSelect_ = link.IsSingleSelect;
            canSort_ = link.CanSort;
            thumbnailAddingMode_ = link.ThumbnailAddingMode;
        }

        /// <summary>デストラクタ実装</summary>
        /// <param name="disposing">破棄要求フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // まだ破棄していない場合
            if (!isDisposed_)
            {
                // 管理リソースを破棄
                if (disposing)
                {
                    // 変更通知データ
                    arrangedThumbnailItems_ = null;

                    // アイテムドラッグ準備コマンド
                    if (draggingPrepareCommand_ != null)
                    {
                        // Each command is disposed only if its getter ever built it.
                        draggingPrepareCommand_.Dispose();
                        draggingPrepareCommand_ = null;
                    }

                    // ドラッグ中コマンド
                    if (draggingOverCommand_ != null)
                    {
                        draggingOverCommand_.Dispose();
                        draggingOverCommand_ = null;
                    }

                    // ドロップ処理採用コマンド
                    if (acceptDropCommand_ != null)
                    {
                        acceptDropCommand_.Dispose();
                        acceptDropCommand_ = null;
                    }

                    // 自身のポインタを解放
                    selfPointer_ = null;

                    // リンクを解放
                    Link = null;
                }

                // 非管理リソースを破棄
                FreeCallbackData();

                // 破棄済み設定
                isDisposed_ = true;
            }

            // Called on every pass, also when this class was already disposed.
            base.Dispose(disposing);
        }
        #endregion

        #region 汎用処理
        /// <summary>ビューモデルを取得</summary>
        /// <param name="link">参照元リンク</param>
        /// <returns>ビューモデル</returns>
        public static ThumbnailAreaViewModel ViewModelFrom(
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink link)
        {
            if (link == null)
            {
                // A null link yields null, so callers can pass links that are not set.
                return null;
            }

            // The cast throws if the callback data maps to a view model of another type.
            return (ThumbnailAreaViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>ビューモデルリストを取得</summary>
        /// <param name="links">参照元リンクリスト</param>
        /// <returns>ビューモデルリスト</returns>
        public static System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.Areas.ThumbnailAreaViewModel>
            ViewModelsFrom(
                System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink> links)
        {
            // 空の場合
            if (links == null || links.Count == 0)
            {
                // 空リストを返す
                return new System.Collections.ObjectModel.ObservableCollection<ThumbnailAreaViewModel>();
            }

            // ビューモデルに変換して返す
            var viewModels = new System.Collections.ObjectModel.ObservableCollection<ThumbnailAreaViewModel>();
            foreach (var link in links)
            {
                var viewModel = ViewModelFrom(link);
                // Links without a view model are skipped, so the result can be shorter than the
                // input.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }

            return viewModels;
        }

        /// <summary>リンクリストを取得</summary>
        /// <param name="viewModels">参照元ビューモデルリスト</param>
        /// <returns>リンクリスト</returns>
        public static System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink>
            LinksFrom(
                System.Collections.ObjectModel.ObservableCollection<ThumbnailAreaViewModel> viewModels)
        {
            // 空の場合
            if (viewModels == null || viewModels.Count == 0)
            {
                // Nullを返す
                return null;
            }

            // リンクに変換して返す
            var links = new System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                // ビューモデルに紐付いたリンクをcast
                links.Add((GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)viewModel.Link);
            }

            return links;
        }
        #endregion

        #region イベントコールバック

        /// <summary>コールバックデリゲートインストール</summary>
        public static void InstallDelegates()
        {
            // Registers each static handler with the link type; these handlers are private, so
            // they can be reached only through the delegates installed here.
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink.InstallConstructedDelegate(
                ConstructedCallback);
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink.InstallDestructingDelegate(
                DestructingCallback);
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink.InstallArrangedThumbnailItemsChangedDelegate(
                ArrangedThumbnailItemsChangedCallback);
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink.InstallMaxCountPerImageChangedDelegate(
                MaxCountPerImageChangedCallback);
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink.InstallIsDeployedChangedDelegate(
                IsDeployedChangedCallback);
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink.InstallIsSingleSelectChangedDelegate(
                IsSingleSelectChangedCallback);
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink.InstallCanSortChangedDelegate(
                CanSortChangedCallback);
            GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink.InstallThumbnailAddingModeChangedDelegate(
                ThumbnailAddingModeChangedCallback);

        }

        /// <summary>コンストラクト完了コールバック</summary>
        /// <remarks>ビューモデル初期化レベルを示す</remarks>
        /// <param name="data">通知データ</param>
        private static void ConstructedCallback(System.IntPtr data)
        {
            // The new view model is not stored here; its constructor wraps the pointer in a link
            // and registers itself as callback data, which the other callbacks use to find it.
            var viewModel = new ThumbnailAreaViewModel(data);
            // Cleared here and set back in DestructingCallback just before Dispose.
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>リソース破棄要求コールバック</summary>
        /// <remarks>ビューモデル破棄要求</remarks>
        /// <param name="data">通知データ</param>
        private static void DestructingCallback(System.IntPtr data)
        {
            var viewModel =
                (ThumbnailAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Set back before Dispose, reversing the flag cleared at construction.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>サムネイルアイテムリスト変更コールバック</summary>
        /// <param name="data">通知データ</param>
        private static void ArrangedThumbnailItemsChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (ThumbnailAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)viewModel.Link;
                // The callback reads the fresh value from the link and calls the Changed handler
                // rather than the setter, so the value is not written back to the link.
                viewModel.ArrangedThumbnailItemsChanged(ThumbnailItemViewModel.ViewModelsFrom(link.ArrangedThumbnailItems));
            }
        }

        /// <summary>1画像当りのサムネイル個数（0は制限なし）変更コールバック</summary>
        /// <param name="data">通知データ</param>
        private static void MaxCountPerImageChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (ThumbnailAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)viewModel.Link;
                // Same pattern: the value read from the link only updates the field and raises the
                // notice.
                viewModel.MaxCountPerImageChanged(link.MaxCountPerImage);
            }
        }

        /// <summary>展開許可変更コールバック</summary>
        /// <param name="data">通知データ</param>
        private static void IsDeployedChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (ThumbnailAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)viewModel.Link;
                // The deployed flag is read from the link in the same way.
                viewModel.IsDeployedChanged(link.IsDeployed);
            }
        }

        /// <summary>単一選択制限状態変更コールバック</summary>
        /// <param name="data">通知データ</param>
        private static void IsSingleSelectChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (ThumbnailAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)viewModel.Link;
                // This callback is the only path that updates IsSingleSelect after construction.
                viewModel.IsSingleSelectChanged(link.IsSingleSelect);
            }
        }

        /// <summary>ソート可能変更コールバック</summary>
        /// <param name="data">通知データ</param>
        private static void CanSortChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (ThumbnailAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)viewModel.Link;
                // Likewise the only path that updates CanSort after construction.
                viewModel.CanSortChanged(link.CanSort);
            }
        }

        /// <summary>サムネイルの登録モード変更コールバック</summary>
        /// <param name="data">通知データ</param>
        private static void ThumbnailAddingModeChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (ThumbnailAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (GALNENIA.ViewModel.Areas.ThumbnailAreaPresentationModelLink)viewModel.Link;
                // Reads the adding mode from the link and updates only the local field.
                viewModel.ThumbnailAddingModeChanged(link.ThumbnailAddingMode);
            }
        }
        #endregion

        #region メンバ変数
        /// <summary>破棄確認</summary>
        private bool isDisposed_ = false;

        /// <summary>サムネイルアイテムリスト</summary>
        private System.Collections.ObjectModel.ObservableCollection<ThumbnailItemViewModel> arrangedThumbnailItems_;

        /// <summary>1画像当りのサムネイル個数（0は制限なし）</summary>
        private uint maxCountPerImage_;

        /// <summary>展開許可</summary>
        private bool isDeployed_;

        /// <summary>単一選択制限状態</summary>
        private bool isSingleSelect_;

        /// <summary>ソート可能</summary>
        private bool canSort_;

        /// <summary>サムネイルの登録モード</summary>
        private int thumbnailAddingMode_;

        /// <summary>アイテムドラッグ準備コマンド</summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand
            draggingPrepareCommand_;

        /// <summary>ドラッグ中コマンド</summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand
            draggingOverCommand_;

        /// <summary>ドロップ処理採用コマンド</summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand
            acceptDropCommand_;
        #endregion
    }
}
