/*
 * Mirrors one information item of a preview, a text content and a visibility, from its
 * presentation model. The constructor wraps the pointer in a link, attaches callback data for this
 * instance and copies both values. After that, the static handlers registered by InstallDelegates
 * create, dispose and update instances, each finding its view model from the pointer it receives
 * and reading the new value back from the link before calling ContentChanged or
 * IsVisibilityChanged. ViewModelsFrom and LinksFrom convert between collections of links and of
 * view models.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// プレビューの情報表示アイテムを扱うビューモデルです。
    /// </summary>
    public class PreviewInformationItemViewModel : ObjectViewModel
    {
        #region プロパティ

        /// <summary>
        /// 項目名・数値を取得します。
        /// </summary>
        public string Content
        {
            get {
                return content_;
            }
        }
        /// <summary>
        /// Assigns and notifies without comparing with the old text; a null string is stored as
        /// given.
        /// </summary>
        public void ContentChanged(string content)
        {
            content_ = content;
            this.RaisePropertyChanged("Content");
        }
        private string content_;

        /// <summary>
        /// 可視性を取得します。
        /// </summary>
        public Visibility IsVisibility
        {
            get {
                return isVisibility_;
            }
        }
        public void IsVisibilityChanged(Visibility isVisibility)
        {
            isVisibility_ = isVisibility;
            this.RaisePropertyChanged("IsVisibility");
        }
        /// <summary>
        /// The Collapsed default is replaced by the link's value in Initialize, which the
        /// constructor always calls.
        /// </summary>
        private Visibility isVisibility_ = Visibility.Collapsed;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// プレビューの情報表示アイテムを扱うビューモデルのインスタンスを生成します。
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデル</param>
        public PreviewInformationItemViewModel(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink link = new GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// ビューモデルを初期化します。
        /// </summary>
        /// <param name="link">プレビューの情報表示アイテムを扱うビューモデル</param>
        private void Initialize(GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink link)
        {
            // The callback data is attached before the values are copied; ViewModelFrom(link)
            // resolves this instance through it.
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            // Direct field writes raise no PropertyChanged during construction.
            content_ = link.Content;
            isVisibility_ = link.IsVisibility;
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Holds no managed values of its own beyond the link, so the explicit path only clears it;
        /// FreeCallbackData runs once on either path, and base.Dispose on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // 2回以上実行しない
            if (!isDisposed_) {
                if (disposing) {
                    // 管理対象のリソースを解放
                    selfPointer_ = null;
                    Link = null;
                }
                FreeCallbackData();
                // 管理していないリソースを解放
                // 大きなフィールドにnullを代入
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// isDisposed_フィールドは、Dispose()が正しく実装されているかどうかのチェックヘルパーに使用されているので削除しないで下さい。
        /// </summary>
        private bool isDisposed_;
        #endregion

        #region メソッド

        /// <summary>
        /// 必要なら新しくビューモデルを作成します。
        /// </summary>
        /// <param name="link">プレビューの情報表示アイテムを扱うビューモデル</param>
        /// <returns>プレビューの情報表示アイテムを扱うビューモデル、またはnull</returns>
        public static PreviewInformationItemViewModel ViewModelFrom(GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink link)
        {
            if (link == null) {
                return null;
            }
            // Looks the instance up through the link's callback data; the explicit cast throws if
            // that data belongs to another view model type.
            return (PreviewInformationItemViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// 必要なら新しくビューモデルを作成します。
        /// </summary>
        /// <param name="links">プレビューの情報表示アイテムを扱うモデルのコレクション</param>
        /// <returns>プレビューの情報表示アイテムを扱うビューモデルのコレクション</returns>
        public static ObservableCollection<PreviewInformationItemViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink> links)
        {
            // Null or empty input gives a new empty collection, while LinksFrom below gives null
            // for the same case.
            if (links == null || links.Count == 0) {
                return new ObservableCollection<PreviewInformationItemViewModel>();
            }

            ObservableCollection<PreviewInformationItemViewModel> viewModels = new ObservableCollection<PreviewInformationItemViewModel>();
            foreach (GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink link in links) {
                // Links that resolve to no view model are dropped, keeping the order of the rest.
                PreviewInformationItemViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// プレビューの情報表示アイテムを扱うビューモデルのコレクションからプレビューの情報表示アイテムを扱うモデルのコレクションへ変換します。
        /// </summary>
        /// <param name="viewModels">プレビューの情報表示アイテムを扱うビューモデルのコレクション</param>
        /// <returns>プレビューの情報表示アイテムを扱うモデルのコレクション</returns>
        public static ObservableCollection<GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink> LinksFrom(ObservableCollection<PreviewInformationItemViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }

            ObservableCollection<GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink>();
            foreach (PreviewInformationItemViewModel viewModel in viewModels) {
                // A disposed view model has a cleared Link and adds a null entry.
                links.Add((GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink)viewModel.Link);
            }
            return links;
        }
        #endregion

        #region デリゲート

        /// <summary>
        /// デリゲートを登録します。
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers the static handlers for construction, destruction and the two value
            // changes.
            GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink.InstallContentChangedDelegate(ContentChangedCallback);
            GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink.InstallIsVisibilityChangedDelegate(IsVisibilityChangedCallback);
        }

        /// <summary>
        /// ビューモデルのコンストラクタ用デリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void ConstructedCallback(IntPtr data)
        {
            // Not stored here; AcceptsGarbageCollection stays off for the new instance until
            // DestructingCallback turns it back on before disposing.
            PreviewInformationItemViewModel viewModel = new PreviewInformationItemViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// ビューモデルのデストラクタ用デリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void DestructingCallback(IntPtr data)
        {
            // An unknown pointer is ignored; otherwise garbage collection is allowed again and the
            // instance is disposed, which frees its callback data.
            PreviewInformationItemViewModel viewModel = (PreviewInformationItemViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// 情報の内容変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void ContentChangedCallback(IntPtr data)
        {
            PreviewInformationItemViewModel viewModel = (PreviewInformationItemViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink link = (GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink)viewModel.Link;
                // The model passes only its pointer, so the new text is read back from the link.
                viewModel.ContentChanged(link.Content);
            }
        }

        /// <summary>
        /// 可視性変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void IsVisibilityChangedCallback(IntPtr data)
        {
            PreviewInformationItemViewModel viewModel = (PreviewInformationItemViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink link = (GALNENIA.ViewModel.PreviewInformationItemPresentationModelLink)viewModel.Link;
                // The visibility is read back as a Visibility value and stored unchanged.
                viewModel.IsVisibilityChanged(link.IsVisibility);
            }
        }
        #endregion
    }

}
