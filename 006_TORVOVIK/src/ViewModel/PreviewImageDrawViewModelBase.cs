/*
 * Mirrors the state of one preview-image presentation model on the managed side. The constructor
 * wraps the given pointer in a link, attaches callback data for this instance to it and copies
 * every value across directly, raising no notifications. Later updates come from the model: each
 * static handler registered by InstallDelegates finds the view model from the pointer it receives,
 * reads the fresh value from the link and passes it to the matching Changed method. That method
 * stores the value and raises PropertyChanged. Four of these methods are virtual, so a derived
 * class can recompute dependent values.
 */
using TORVOVIK.View.Interactions.Commands;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Imaging;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// プレビューの画像描画情報を扱うビューモデルです。
    /// </summary>
    public abstract class PreviewImageDrawViewModelBase : ObjectViewModel
    {
        #region プロパティ

        /// <summary>
        /// 元になる画像データを取得します。
        /// </summary>
        public BitmapSource ImageData
        {
            get {
                return imageData_;
            }
        }
        /// <summary>
        /// Like every Changed method here, it assigns and raises PropertyChanged without comparing
        /// with the old value, so repeating a value still notifies; an override that reads
        /// ImageData sees the new image only after calling this.
        /// </summary>
        public virtual void ImageDataChanged(BitmapSource imageData)
        {
            imageData_ = imageData;
            this.RaisePropertyChanged("ImageData");
        }
        private BitmapSource imageData_;

        /// <summary>
        /// 描画先の矩形情報を取得します。
        /// </summary>
        public RectDoubleViewModel DstRect
        {
            get {
                return dstRect_;
            }
        }
        /// <summary>
        /// Not virtual, so a derived class cannot react to a new destination rectangle here; the
        /// rectangle arrives already wrapped as a view model by the DstRect handler.
        /// </summary>
        public void DstRectChanged(RectDoubleViewModel dstRect)
        {
            dstRect_ = dstRect;
            this.RaisePropertyChanged("DstRect");
        }
        private RectDoubleViewModel dstRect_;

        /// <summary>
        /// 描画元となる領域の情報を取得します。
        /// </summary>
        public RectViewModel SrcRect
        {
            get {
                return srcRect_;
            }
        }
        /// <summary>
        /// Virtual; the preview subclass re-crops its image from this rectangle after calling the
        /// base.
        /// </summary>
        public virtual void SrcRectChanged(RectViewModel srcRect)
        {
            srcRect_ = srcRect;
            this.RaisePropertyChanged("SrcRect");
        }
        private RectViewModel srcRect_;

        /// <summary>
        /// 透過度を取得します。
        /// </summary>
        public int Alpha
        {
            get {
                return alpha_;
            }
        }
        /// <summary>
        /// Stored as an integer exactly as the model gives it; no range is enforced here.
        /// </summary>
        public void AlphaChanged(int alpha)
        {
            alpha_ = alpha;
            this.RaisePropertyChanged("Alpha");
        }
        private int alpha_;

        /// <summary>
        /// 回転角を取得します。
        /// </summary>
        public int Rotate
        {
            get {
                return rotate_;
            }
        }
        /// <summary>
        /// Stores the raw integer; turning it into an angle value is left to overrides.
        /// </summary>
        public virtual void RotateChanged(int rotate)
        {
            rotate_ = rotate;
            this.RaisePropertyChanged("Rotate");
        }
        private int rotate_;

        /// <summary>
        /// Z-Index（表示優先度）を取得します。
        /// </summary>
        public int ZIndex
        {
            get {
                return zIndex_;
            }
        }
        public void ZIndexChanged(int zIndex)
        {
            zIndex_ = zIndex;
            this.RaisePropertyChanged("ZIndex");
        }
        private int zIndex_;

        /// <summary>
        /// 中に内接させる場合はtrueが設定され、足りない部分は背景色で補完されます。
        /// falseの場合、枠いっぱいに外接するように描画されます。
        /// </summary>
        public bool IsInscribed
        {
            get {
                return isInscribed_;
            }
        }
        public void IsInscribedChanged(bool isInscribed)
        {
            isInscribed_ = isInscribed;
            this.RaisePropertyChanged("IsInscribed");
        }
        private bool isInscribed_;

        /// <summary>
        /// 要求状況を取得します。
        /// </summary>
        public int RequestStatus
        {
            get {
                return requestStatus_;
            }
        }
        /// <summary>
        /// The status is kept as a plain integer and is not interpreted anywhere in this class.
        /// </summary>
        public void RequestStatusChanged(int requestStatus)
        {
            requestStatus_ = requestStatus;
            this.RaisePropertyChanged("RequestStatus");
        }
        private int requestStatus_;

        /// <summary>
        /// 描画フィルターを取得します。
        /// </summary>
        public DrawFilterInfoViewModel DrawFilter
        {
            get {
                return drawFilter_;
            }
        }
        /// <summary>
        /// Virtual so an override can rebuild geometry; a null filter is stored as given.
        /// </summary>
        public virtual void DrawFilterChanged(DrawFilterInfoViewModel drawFilter)
        {
            drawFilter_ = drawFilter;
            this.RaisePropertyChanged("DrawFilter");
        }
        private DrawFilterInfoViewModel drawFilter_;

        /// <summary>
        /// 詳細情報を表示するアイテムを取得します。
        /// </summary>
        public ObservableCollection<ItemContentViewModel> InformationDisplayItems
        {
            get {
                return informationDisplayItems_;
            }
        }
        /// <summary>
        /// The whole collection is replaced, not edited in place, so views bound to the old
        /// instance learn of the change only through this notification.
        /// </summary>
        public void InformationDisplayItemsChanged(ObservableCollection<ItemContentViewModel> informationDisplayItems)
        {
            informationDisplayItems_ = informationDisplayItems;
            this.RaisePropertyChanged("InformationDisplayItems");
        }
        private ObservableCollection<ItemContentViewModel> informationDisplayItems_;

        /// <summary>
        /// 処理進行中判定を取得します。
        /// </summary>
        public bool IsProgressing
        {
            get {
                return isProgressing_;
            }
        }
        public void IsProgressingChanged(bool isProgressing)
        {
            isProgressing_ = isProgressing;
            this.RaisePropertyChanged("IsProgressing");
        }
        private bool isProgressing_;

        /// <summary>
        /// 情報表示アイテムの更新を要求するコマンドを取得します。
        /// </summary>
        public RelayCommand UpdateInformationDisplayItemsCommand
        {
            // Created on first access and cached; Dispose disposes and drops it, so an access
            // after disposal creates a fresh command.
            get {
                return updateInformationDisplayItemsCommand_ ??
                       (updateInformationDisplayItemsCommand_ = new RelayCommand(UpdateInformationDisplayItemsExecute));
            }
        }
        private RelayCommand updateInformationDisplayItemsCommand_;
        
        /// <summary>
        /// 情報表示アイテムの更新を要求するコマンドを実行します。
        /// </summary>
        /// <param name="param">コマンドパラメータ</param>
        protected void UpdateInformationDisplayItemsExecute(object param)
        {
            // The parameter is ignored; casting a null Link gives null rather than throwing, so
            // after Dispose the command does nothing.
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)Link;
            if (link != null) {
                link.UpdateInformationDisplayItems();
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// プレビューの画像描画情報を扱うビューモデルのインスタンスを生成します。
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデル</param>
        public PreviewImageDrawViewModelBase(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = new GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink(presentationModel);
            // Initialize runs before any derived constructor body, so a subclass constructor
            // already sees the copied values.
            Initialize(link);
        }

        /// <summary>
        /// ビューモデルを初期化します。
        /// </summary>
        /// <param name="link">プレビューの画像描画情報を扱うビューモデル</param>
        private void Initialize(GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link)
        {
            // Attaching callback data ties this instance to the link; ViewModelFrom(link) later
            // resolves the view model through link.CallbackData.
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            // Fields are written directly instead of through the Changed methods, so no
            // PropertyChanged is raised and no virtual override runs during construction; values
            // derived from them in a subclass stay unset until the first matching callback or
            // explicit call.
            imageData_ = link.ImageData;
            // Rectangles, the filter and the item collection are wrapped into view models; the
            // scalar values are copied as they are.
            dstRect_ = RectDoubleViewModelBase.ViewModelFrom(link.DstRect);
            srcRect_ = RectViewModelBase.ViewModelFrom(link.SrcRect);
            alpha_ = link.Alpha;
            rotate_ = link.Rotate;
            zIndex_ = link.ZIndex;
            isInscribed_ = link.IsInscribed;
            requestStatus_ = link.RequestStatus;
            drawFilter_ = DrawFilterInfoViewModelBase.ViewModelFrom(link.DrawFilter);
            informationDisplayItems_ = ItemContentViewModel.ViewModelsFrom(link.InformationDisplayItems);
            isProgressing_ = link.IsProgressing;
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// The explicit path drops the managed values, disposes the command and clears the link.
        /// FreeCallbackData runs on both paths, and the once-only flag keeps it from running twice.
        /// base.Dispose is called on every call, including repeated ones.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // 2回以上実行しない
            if (!isDisposed_) {
                if (disposing) {
                    // 管理対象のリソースを解放
                    imageData_ = null;
                    dstRect_ = null;
                    srcRect_ = null;
                    drawFilter_ = null;
                    informationDisplayItems_ = null;
                    // The null check lets a view model whose command was never accessed dispose
                    // without creating one.
                    if (updateInformationDisplayItemsCommand_ != null) {
                        updateInformationDisplayItemsCommand_.Dispose();
                        updateInformationDisplayItemsCommand_ = null;
                    }
                    selfPointer_ = null;
                    // After this, calls that go through Link, such as the information update
                    // command, do nothing, and LinksFrom yields a null entry for this instance.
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
        /// <param name="link">プレビューの画像描画情報を扱うビューモデル</param>
        /// <returns>プレビューの画像描画情報を扱うビューモデル、またはnull</returns>
        public static PreviewImageDrawViewModel ViewModelFrom(GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link)
        {
            if (link == null) {
                return null;
            }
            // The instance is found through the callback data attached in Initialize; the explicit
            // cast throws InvalidCastException if that data belongs to a view model of another
            // type.
            return (PreviewImageDrawViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// 必要なら新しくビューモデルを作成します。
        /// </summary>
        /// <param name="links">プレビューの画像描画情報を扱うモデルのコレクション</param>
        /// <returns>プレビューの画像描画情報を扱うビューモデルのコレクション</returns>
        public static ObservableCollection<PreviewImageDrawViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink> links)
        {
            // Null and empty input both yield a new empty collection, never null.
            if (links == null || links.Count == 0) {
                return new ObservableCollection<PreviewImageDrawViewModel>();
            }

            ObservableCollection<PreviewImageDrawViewModel> viewModels = new ObservableCollection<PreviewImageDrawViewModel>();
            foreach (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link in links) {
                // Links whose lookup returns null are skipped, so the result can be shorter than
                // the input while keeping its order.
                PreviewImageDrawViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// プレビューの画像描画情報を扱うビューモデルのコレクションからプレビューの画像描画情報を扱うモデルのコレクションへ変換します。
        /// </summary>
        /// <param name="viewModels">プレビューの画像描画情報を扱うビューモデルのコレクション</param>
        /// <returns>プレビューの画像描画情報を扱うモデルのコレクション</returns>
        public static ObservableCollection<GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink> LinksFrom(ObservableCollection<PreviewImageDrawViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null rather than an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }

            ObservableCollection<GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink>();
            foreach (PreviewImageDrawViewModel viewModel in viewModels) {
                // Each view model contributes its own link; a disposed one, whose Link has been
                // cleared, contributes a null entry.
                links.Add((GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link);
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
            // The handlers are static methods, so registration captures no instance; each later
            // identifies its view model from the pointer passed in.
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallImageDataChangedDelegate(ImageDataChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallDstRectChangedDelegate(DstRectChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallSrcRectChangedDelegate(SrcRectChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallAlphaChangedDelegate(AlphaChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallRotateChangedDelegate(RotateChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallZIndexChangedDelegate(ZIndexChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallIsInscribedChangedDelegate(IsInscribedChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallRequestStatusChangedDelegate(RequestStatusChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallDrawFilterChangedDelegate(DrawFilterChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallInformationDisplayItemsChangedDelegate(InformationDisplayItemsChangedCallback);
            GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink.InstallIsProgressingChangedDelegate(IsProgressingChangedCallback);
        }

        /// <summary>
        /// ビューモデルのコンストラクタ用デリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void ConstructedCallback(IntPtr data)
        {
            // The instance is not stored here, and AcceptsGarbageCollection stays off until
            // DestructingCallback turns it back on; the handlers below look view models up by the
            // pointer each receives.
            PreviewImageDrawViewModel viewModel = new PreviewImageDrawViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// ビューモデルのデストラクタ用デリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void DestructingCallback(IntPtr data)
        {
            // The cast is to the base type, so any subclass instance is handled, and an unknown
            // pointer is ignored; garbage collection is allowed again before Dispose frees the
            // callback data.
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// 元になる画像データ変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void ImageDataChangedCallback(IntPtr data)
        {
            // The model passes only its pointer, so the new value is read back from the link; the
            // call dispatches to any override, here the subclass's re-crop.
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                viewModel.ImageDataChanged(link.ImageData);
            }
        }

        /// <summary>
        /// 描画先の矩形情報変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void DstRectChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                // The model rectangle is wrapped as a view model before it is stored.
                viewModel.DstRectChanged(RectDoubleViewModelBase.ViewModelFrom(link.DstRect));
            }
        }

        /// <summary>
        /// 描画元となる領域の情報変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void SrcRectChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                // Dispatches to the subclass override, which crops the current image with this
                // rectangle.
                viewModel.SrcRectChanged(RectViewModelBase.ViewModelFrom(link.SrcRect));
            }
        }

        /// <summary>
        /// 透過度変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void AlphaChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                viewModel.AlphaChanged(link.Alpha);
            }
        }

        /// <summary>
        /// 回転角変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void RotateChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                // The subclass override also turns this raw value into RotateAngle.
                viewModel.RotateChanged(link.Rotate);
            }
        }

        /// <summary>
        /// Z-Index（表示優先度）変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void ZIndexChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                // This handler and the ones after it follow the same pattern: look up the view
                // model, ignore an unknown pointer and read the value back from the link.
                viewModel.ZIndexChanged(link.ZIndex);
            }
        }

        /// <summary>
        /// 中に内接させる場合はtrue変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void IsInscribedChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                viewModel.IsInscribedChanged(link.IsInscribed);
            }
        }

        /// <summary>
        /// 要求状況変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void RequestStatusChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                viewModel.RequestStatusChanged(link.RequestStatus);
            }
        }

        /// <summary>
        /// 描画フィルター変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void DrawFilterChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                // Dispatches to the subclass override, which rebuilds the filter geometry only
                // when the new filter has a draw area.
                viewModel.DrawFilterChanged(DrawFilterInfoViewModelBase.ViewModelFrom(link.DrawFilter));
            }
        }

        /// <summary>
        /// 詳細情報を表示するアイテム変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void InformationDisplayItemsChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                // A collection is built from the link's items and replaces the stored one as a
                // whole.
                viewModel.InformationDisplayItemsChanged(ItemContentViewModel.ViewModelsFrom(link.InformationDisplayItems));
            }
        }

        /// <summary>
        /// 処理進行中判定変更時のデリゲートです。
        /// </summary>
        /// <param name="data">プレゼンテーションモデルへのポインタ</param>
        private static void IsProgressingChangedCallback(IntPtr data)
        {
            PreviewImageDrawViewModelBase viewModel = (PreviewImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink link = (GALNENIA.ViewModel.PreviewImageDrawPresentationModelLink)viewModel.Link;
                viewModel.IsProgressingChanged(link.IsProgressing);
            }
        }
        #endregion
    }
}
