/*
 * Managed mirror of an image drawing object on the presentation-model side, reached through an
 * ImageDrawPresentationModelLink built from a pointer. The constructor attaches this instance to
 * the link's CallbackData, so static callbacks that receive only the pointer can find it again
 * through ObjectViewModel.ViewModelFrom. Initial values are copied from the link once. After that,
 * each change callback re-reads one value from the link and passes it to the matching Changed
 * method, which stores it and raises PropertyChanged. The properties are read-only here and never
 * write back to the link. ConstructedCallback and DestructingCallback tie the instance's lifetime
 * to the presentation model.
 */
using PSM = TORVOVIK.ViewModel;
using GALNENIA = GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel {
    /// <summary>
    /// ビューモデルの実装
    /// </summary>
    public abstract class
    ImageDrawViewModelBase
    : PSM::ObjectViewModel {
        /// <summary>
        /// Dispose済みか
        /// </summary>
        private bool isDisposed_;
        /// <summary>
        /// 画像データ
        /// </summary>
        private System.Windows.Media.Imaging.BitmapSource imageData_;
        /// <summary>
        /// 描画矩形(変換後)
        /// </summary>
        private RectViewModel dstRect_;
        /// <summary>
        /// アルファ値
        /// </summary>
        private int alpha_;
        /// <summary>
        /// 画像回転角度(ImageRotate列挙型)
        /// </summary>
        private int rotate_;
        /// <summary>
        /// 描画順序
        /// </summary>
        private int zIndex_;
        /// <summary>
        /// 外切領域内で描画可能か
        /// </summary>
        private bool isInscribed_;
        /// <summary>
        /// Raw request status copied from the link. Its meaning is interpreted only by overrides of
        /// RequestStatusChanged.
        /// </summary>
        private int requestStatus_;

        /// <summary>
        /// 画像データを取得する
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource
        ImageData {
            get { return imageData_; }
        }
        /// <summary>
        /// 画像データが変更された時に実行する
        /// </summary>
        /// <param name="imageData">画像データ</param>
        public void
        ImageDataChanged(System.Windows.Media.Imaging.BitmapSource imageData) {
            // Every Changed method stores the value and raises its property unconditionally, even
            // when the value is equal to the old one.
            imageData_ = imageData;
            RaisePropertyChanged("ImageData");
        }
        /// <summary>
        /// 描画矩形(変換後)を取得する
        /// </summary>
        public RectViewModel
        DstRect {
            get { return dstRect_; }
        }
        /// <summary>
        /// 描画矩形(変換後)が変更された時に実行する
        /// </summary>
        /// <param name="dstRect">描画矩形(変換後)</param>
        public void
        DstRectChanged(RectViewModel dstRect) {
            dstRect_ = dstRect;
            // The rectangle is a view model looked up from the link's rectangle, so it may be
            // null. ImageDrawViewModel.UpdateDstPoint then returns early.
            RaisePropertyChanged("DstRect");
        }
        /// <summary>
        /// アルファ値を取得する
        /// </summary>
        public int
        Alpha {
            get { return alpha_; }
        }
        /// <summary>
        /// アルファ値が変更された時に実行する
        /// </summary>
        /// <param name="alpha">アルファ値</param>
        public void
        AlphaChanged(int alpha) {
            alpha_ = alpha;
            RaisePropertyChanged("Alpha");
        }
        /// <summary>
        /// 画像回転角度(ImageRotate列挙型)を取得する
        /// </summary>
        public int
        Rotate {
            get { return rotate_; }
        }
        /// <summary>
        /// 画像回転角度(ImageRotate列挙型)が変更された時に実行する
        /// </summary>
        /// <param name="rotate">画像回転角度(ImageRotate列挙型)</param>
        public virtual void
        RotateChanged(int rotate) {
            // Virtual, so an override such as ImageDrawViewModel's must call this first to keep
            // rotate_ and the Rotate notification in step.
            rotate_ = rotate;
            RaisePropertyChanged("Rotate");
        }
        /// <summary>
        /// 描画順序を取得する
        /// </summary>
        public int
        ZIndex {
            get { return zIndex_; }
        }
        /// <summary>
        /// 描画順序が変更された時に実行する
        /// </summary>
        /// <param name="zIndex">描画順序</param>
        public void
        ZIndexChanged(int zIndex) {
            zIndex_ = zIndex;
            RaisePropertyChanged("ZIndex");
        }
        /// <summary>
        /// 外切領域内で描画可能かを取得する
        /// </summary>
        public bool
        IsInscribed {
            get { return isInscribed_; }
        }
        /// <summary>
        /// 外切領域内で描画可能かが変更された時に実行する
        /// </summary>
        /// <param name="isInscribed">外切領域内で描画可能か</param>
        public void
        IsInscribedChanged(bool isInscribed) {
            isInscribed_ = isInscribed;
            RaisePropertyChanged("IsInscribed");
        }

        public int
        RequestStatus {
            get { return requestStatus_; }
        }
        /// <summary>
        /// リクエストの状態が変更された時に実行する
        /// </summary>
        /// <param name="requestStatus">リクエストの状態</param>
        public virtual void
        RequestStatusChanged(int requestStatus) {
            // Virtual for the same reason as RotateChanged.
            requestStatus_ = requestStatus;
            RaisePropertyChanged("RequestStatus");
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデルへのポインタ(IntPtr)</param>
        public
        ImageDrawViewModelBase(System.IntPtr presentationModel)
        : base() {
            // The link wraps the pointer received from the presentation side. It is kept on this
            // instance for the callbacks to read from.
            var link = new GALNENIA::ImageDrawPresentationModelLink(presentationModel);
            Initialize(link);
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void
        Initialize(GALNENIA::ImageDrawPresentationModelLink link) {
            // Writing CallbackData onto the link is what lets ViewModelFrom map this link, and the
            // pointer the callbacks receive, back to this instance.
            this.Link = link;
            ((GALNENIA::ObjectPresentationModelLink)link).CallbackData = AllocCallbackData(this, link);

            // The fields are filled directly rather than through the Changed methods, so no
            // PropertyChanged is raised during construction.
            imageData_ = link.ImageData;
            dstRect_ = RectViewModelBase.ViewModelFrom(link.DstRect);
            alpha_ = link.Alpha;
            rotate_ = link.Rotate;
            zIndex_ = link.ZIndex;
            isInscribed_ = link.IsInscribed;
            requestStatus_ = link.RequestStatus;
        }

        /// <summary>
        /// Dispose時に処理を実行する
        /// </summary>
        /// <param name="disposing">マネージドリソースの解放:true</param>
        protected override void
        Dispose(bool disposing) {
            // The flag lets repeated Dispose calls skip the release steps while base.Dispose still
            // runs every time. Managed references are cleared only when disposing is true.
            // FreeCallbackData runs on both the dispose and the finalizer path.
            if (!isDisposed_) {
                if (disposing) {
                    imageData_ = null;
                    dstRect_ = null;

                    selfPointer_ = null;
                    Link = null;
                }

                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// プレゼンテーションモデルからビューモデルを生成する
        /// </summary>
        /// <param name="link">プレゼンテーションモデルへの参照</param>
        /// <returns>プレゼンテーションモデルの参照からビューモデルを生成して返す</returns>
        public static ImageDrawViewModel
        ViewModelFrom(GALNENIA::ImageDrawPresentationModelLink link) {
            // Looks up the existing instance rather than creating one. The cast targets
            // ImageDrawViewModel, which matches because ConstructedCallback always creates that
            // derived type.
            if (link == null) {
                return null;
            }
            return (ImageDrawViewModel)PSM::ObjectViewModel.ViewModelFrom(((GALNENIA::ObjectPresentationModelLink)link).CallbackData);
        }
        /// <summary>
        /// プレゼンテーションモデルからビューモデルのコレクションを生成する
        /// </summary>
        /// <param name="links">プレゼンテーションモデルのコレクションへの参照</param>
        /// <returns>プレゼンテーションモデルの参照からビューモデルのコレクションを生成して返す</returns>
        public static System.Collections.ObjectModel.ObservableCollection<ImageDrawViewModel>
        ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<GALNENIA::ImageDrawPresentationModelLink> links) {
            // Null or empty input gives a new empty collection. Links whose view model is not
            // found are skipped, so the result can be shorter than the input.
            if (links == null || links.Count == 0) {
                return new System.Collections.ObjectModel.ObservableCollection<ImageDrawViewModel>();
            }

            var collection = new System.Collections.ObjectModel.ObservableCollection<ImageDrawViewModel>();
            foreach (var link in links) {
                var viewModel = ViewModelFrom(link);
                if (viewModel != null) {
                    collection.Add(viewModel);
                }
            }
            return collection;
        }
        /// <summary>
        /// ビューモデルのコレクションからプレゼンテーションモデルのコレクションを生成する
        /// </summary>
        /// <param name="viewModels">ビューモデルのコレクションへの参照</param>
        /// <returns>ビューモデルのコレクションからプレゼンテーションモデルのコレクションを生成して返す</returns>
        public static System.Collections.ObjectModel.ObservableCollection<GALNENIA::ImageDrawPresentationModelLink>
        LinksFrom(System.Collections.ObjectModel.ObservableCollection<ImageDrawViewModel> viewModels) {
            // Unlike ViewModelsFrom, null or empty input gives null rather than an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }

            var collection = new System.Collections.ObjectModel.ObservableCollection<GALNENIA::ImageDrawPresentationModelLink>();
            foreach (var viewModel in viewModels) {
                collection.Add((GALNENIA::ImageDrawPresentationModelLink)viewModel.Link);
            }
            return collection;
        }

        /// <summary>
        /// プレゼンテーションモデルから呼ばれるデリゲートを
        /// プレゼンテーション層に渡すコールバック関数群
        /// </summary>
        public static void
        InstallDelegates() {
            // Registers one static callback per event on the link class. Every callback other than
            // ConstructedCallback does nothing for a pointer whose view model is not found, so the
            // constructed callback has to be in place before objects are created.
            GALNENIA::ImageDrawPresentationModelLink.
                InstallConstructedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        ConstructedCallback));

            GALNENIA::ImageDrawPresentationModelLink.
                InstallDestructingDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        DestructingCallback));

            GALNENIA::ImageDrawPresentationModelLink.
                InstallImageDataChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        ImageDataChangedCallback));
            GALNENIA::ImageDrawPresentationModelLink.
                InstallDstRectChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        DstRectChangedCallback));
            GALNENIA::ImageDrawPresentationModelLink.
                InstallAlphaChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        AlphaChangedCallback));
            GALNENIA::ImageDrawPresentationModelLink.
                InstallRotateChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        RotateChangedCallback));
            GALNENIA::ImageDrawPresentationModelLink.
                InstallZIndexChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        ZIndexChangedCallback));
            GALNENIA::ImageDrawPresentationModelLink.
                InstallIsInscribedChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        IsInscribedChangedCallback));
            GALNENIA::ImageDrawPresentationModelLink.
                InstallRequestStatusChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        RequestStatusChangedCallback));
        }
        private static void
        ConstructedCallback(System.IntPtr data) {
            // The instance is not stored here; the constructor registers it through the callback
            // data. Its AcceptsGarbageCollection stays false until DestructingCallback sets it
            // back.
            var viewModel = new ImageDrawViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }
        private static void
        DestructingCallback(System.IntPtr data) {
            // AcceptsGarbageCollection is set back to true before Dispose, undoing the setting
            // made in ConstructedCallback.
            var viewModel = (ImageDrawViewModelBase)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void
        ImageDataChangedCallback(System.IntPtr data) {
            var viewModel = (ImageDrawViewModelBase)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Each change callback follows the same steps: find the instance, re-read one
                // value from its link and pass it to the matching Changed method.
                viewModel.ImageDataChanged(((GALNENIA::ImageDrawPresentationModelLink)viewModel.Link).ImageData);
            }
        }
        private static void
        DstRectChangedCallback(System.IntPtr data) {
            var viewModel = (ImageDrawViewModelBase)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // The rectangle link is translated to its existing rectangle view model before it
                // is stored.
                viewModel.DstRectChanged(RectViewModelBase.ViewModelFrom(((GALNENIA::ImageDrawPresentationModelLink)viewModel.Link).DstRect));
            }
        }
        private static void
        AlphaChangedCallback(System.IntPtr data) {
            var viewModel = (ImageDrawViewModelBase)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AlphaChanged(((GALNENIA::ImageDrawPresentationModelLink)viewModel.Link).Alpha);
            }
        }
        private static void
        RotateChangedCallback(System.IntPtr data) {
            var viewModel = (ImageDrawViewModelBase)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // The Changed method is virtual, so ImageDrawViewModel also recomputes RotateAngle
                // here.
                viewModel.RotateChanged(((GALNENIA::ImageDrawPresentationModelLink)viewModel.Link).Rotate);
            }
        }
        private static void
        ZIndexChangedCallback(System.IntPtr data) {
            var viewModel = (ImageDrawViewModelBase)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.ZIndexChanged(((GALNENIA::ImageDrawPresentationModelLink)viewModel.Link).ZIndex);
            }
        }
        private static void
        IsInscribedChangedCallback(System.IntPtr data) {
            var viewModel = (ImageDrawViewModelBase)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.IsInscribedChanged(((GALNENIA::ImageDrawPresentationModelLink)viewModel.Link).IsInscribed);
            }
        }
        private static void
        RequestStatusChangedCallback(System.IntPtr data) {
            var viewModel = (ImageDrawViewModelBase)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // The Changed method is virtual, so ImageDrawViewModel also updates IsLoading
                // here.
                viewModel.RequestStatusChanged(((GALNENIA::ImageDrawPresentationModelLink)viewModel.Link).RequestStatus);
            }
        }
    }
}
