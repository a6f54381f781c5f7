/*
 * Mirrors a size object on the presentation-model side that holds integer width and height.
 * Synchronisation runs both ways. The setters compare with the current value, store it, raise
 * PropertyChanged and write the integer to the link. The change callbacks re-read the link and
 * call the Changed methods, which store without writing back. Lifetime follows ConstructedCallback
 * and DestructingCallback, as in the other object view models. CallbackData on the link maps the
 * pointer the callbacks receive back to this instance.
 */
using System;
using PSM = TORVOVIK.ViewModel;
using GALNENIA = GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel {
    /// <summary>
    /// ビューモデルの実装
    /// </summary>
    public class
    SizeViewModel : PSM::ObjectViewModel {
        /// <summary>
        /// Dispose済みか
        /// </summary>
        private bool isDisposed_;
        /// <summary>
        /// 幅
        /// </summary>
        private int width_;
        /// <summary>
        /// 高さ
        /// </summary>
        private int height_;

        /// <summary>
        /// 幅を取得/設定する
        /// </summary>
        public int
        Width {
            get { return width_; }
            set {
                // The ints are boxed and compared by value. If width_ is 100, setting 100 does
                // nothing. Setting 120 stores 120, raises Width, then writes 120 to the link.
                if (!object.Equals(width_, value)) {
                    WidthChanged(value);

                    // After Dispose, Link is null, so only the local value changes.
                    var link = (GALNENIA::SizePresentationModelLink)Link;
                    if (link != null) {
                        link.Width = value;
                    }
                }
            }
        }
        /// <summary>
        /// 幅が変更された時に実行する
        /// </summary>
        /// <param name="width">幅</param>
        public void
        WidthChanged(int width) {
            // Always stores and raises Width with no comparison. This is the path used by
            // WidthChangedCallback.
            width_ = width;
            RaisePropertyChanged("Width");
        }
        /// <summary>
        /// 高さを取得/設定する
        /// </summary>
        public int
        Height {
            get { return height_; }
            set {
                if (!object.Equals(height_, value)) {
                    // Same steps as Width: compare by value, store and notify, then write to the
                    // link.
                    HeightChanged(value);

                    var link = (GALNENIA::SizePresentationModelLink)Link;
                    if (link != null) {
                        link.Height = value;
                    }
                }
            }
        }
        /// <summary>
        /// 高さが変更された時に実行する
        /// </summary>
        /// <param name="height">高さ</param>
        public void
        HeightChanged(int height) {
            // Always stores and raises Height with no comparison. This is the path used by
            // HeightChangedCallback.
            height_ = height;
            RaisePropertyChanged("Height");
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデルへのポインタ(IntPtr)</param>
        public
        SizeViewModel(IntPtr presentationModel)
        : base() {
            // Wraps the pointer in a link that stays on this instance for the callbacks.
            var link = new GALNENIA::SizePresentationModelLink(presentationModel);
            Initialize(link);
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void
        Initialize(GALNENIA::SizePresentationModelLink link) {
            // Setting CallbackData registers this instance, so ViewModelFrom can find it from the
            // pointer given to the callbacks.
            this.Link = link;
            ((GALNENIA::ObjectPresentationModelLink)link).CallbackData = AllocCallbackData(this, link);

            // The fields are filled directly, so no PropertyChanged is raised during construction.
            width_ = link.Width;
            height_ = link.Height;
        }

        /// <summary>
        /// Dispose時に処理を実行する
        /// </summary>
        /// <param name="disposing">マネージドリソースの解放:true</param>
        protected override void
        Dispose(bool disposing) {
            // Only the references are cleared; the integer fields keep their last values. The flag
            // lets repeated Dispose calls skip the release steps while base.Dispose still runs
            // every time.
            if (!isDisposed_) {
                if (disposing) {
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
        public static SizeViewModel
        ViewModelFrom(GALNENIA::SizePresentationModelLink link) {
            if (link == null) {
                return null;
            }
            // Returns the instance registered through CallbackData rather than creating one. The
            // result is null for a null link.
            return (SizeViewModel)PSM::ObjectViewModel.ViewModelFrom(((GALNENIA::ObjectPresentationModelLink)link).CallbackData);
        }
        /// <summary>
        /// プレゼンテーションモデルからビューモデルのコレクションを生成する
        /// </summary>
        /// <param name="links">プレゼンテーションモデルのコレクションへの参照</param>
        /// <returns>プレゼンテーションモデルの参照からビューモデルのコレクションを生成して返す</returns>
        public static System.Collections.ObjectModel.ObservableCollection<SizeViewModel>
        ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<GALNENIA::SizePresentationModelLink> links) {
            // Null or empty input gives a new empty collection. Unresolved links are skipped.
            if (links == null || links.Count == 0) {
                return new System.Collections.ObjectModel.ObservableCollection<SizeViewModel>();
            }

            var collection = new System.Collections.ObjectModel.ObservableCollection<SizeViewModel>();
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
        public static System.Collections.ObjectModel.ObservableCollection<GALNENIA::SizePresentationModelLink>
        LinksFrom(System.Collections.ObjectModel.ObservableCollection<SizeViewModel> viewModels) {
            // Null or empty input gives null, unlike ViewModelsFrom.
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }

            var collection = new System.Collections.ObjectModel.ObservableCollection<GALNENIA::SizePresentationModelLink>();
            foreach (var viewModel in viewModels) {
                collection.Add((GALNENIA::SizePresentationModelLink)viewModel.Link);
            }
            return collection;
        }

        /// <summary>
        /// プレゼンテーションモデルから呼ばれるデリゲートを
        /// プレゼンテーション層に渡すコールバック関数群
        /// </summary>
        public static void
        InstallDelegates() {
            // The change callbacks do nothing for a pointer whose view model is not found.
            GALNENIA::SizePresentationModelLink.
                InstallConstructedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        ConstructedCallback));

            GALNENIA::SizePresentationModelLink.
                InstallDestructingDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        DestructingCallback));

            GALNENIA::SizePresentationModelLink.
                InstallWidthChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        WidthChangedCallback));
            GALNENIA::SizePresentationModelLink.
                InstallHeightChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        HeightChangedCallback));
        }
        private static void
        ConstructedCallback(IntPtr data) {
            // The new instance registers itself through its constructor. Its
            // AcceptsGarbageCollection stays false until DestructingCallback sets it back.
            var viewModel = new SizeViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }
        private static void
        DestructingCallback(IntPtr data) {
            var viewModel = (SizeViewModel)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // AcceptsGarbageCollection is set back to true before Dispose releases the
                // callback data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void
        WidthChangedCallback(IntPtr data) {
            var viewModel = (SizeViewModel)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Uses WidthChanged rather than the setter, so the value read from the link is not
                // written back.
                viewModel.WidthChanged(((GALNENIA::SizePresentationModelLink)viewModel.Link).Width);
            }
        }
        private static void
        HeightChangedCallback(IntPtr data) {
            var viewModel = (SizeViewModel)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Uses HeightChanged rather than the setter, so the value read from the link is
                // not written back.
                viewModel.HeightChanged(((GALNENIA::SizePresentationModelLink)viewModel.Link).Height);
            }
        }
    }
}
