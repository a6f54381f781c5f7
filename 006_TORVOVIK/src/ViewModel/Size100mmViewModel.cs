/*
 * Mirrors a size object on the presentation-model side whose width and height are themselves
 * Length100mm objects. Synchronisation runs both ways. The setters store the new view model, raise
 * PropertyChanged and write its link to the presentation model. The change callbacks read the link
 * back and turn it into the matching Length100mmViewModel. Construction, callback registration,
 * lookup, disposal and the collection helpers follow the same pattern as the other object view
 * models: CallbackData on the link maps the pointer back to this instance.
 */
using System;
using PSM = TORVOVIK.ViewModel;
using GALNENIA = GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel {
    /// <summary>
    /// [100mm単位]ビューモデルの実装
    /// </summary>
    public class
    Size100mmViewModel : PSM::ObjectViewModel {
        /// <summary>
        /// Dispose済みか
        /// </summary>
        private bool isDisposed_;
        /// <summary>
        /// [100mm単位]の幅
        /// </summary>
        private Length100mmViewModel width_;
        /// <summary>
        /// [100mm単位]の高さ
        /// </summary>
        private Length100mmViewModel height_;

        /// <summary>
        /// [100mm単位]の幅を取得/設定する
        /// </summary>
        public Length100mmViewModel
        Width {
            get { return width_; }
            set {
                // object.Equals is true for the same instance or for null on both sides, so
                // assigning the current value raises nothing and writes nothing to the link.
                if (!object.Equals(width_, value)) {
                    // The local value and the notification come before the write to the link.
                    WidthChanged(value);

                    // After Dispose, Link is null, so the setter only changes the local value.
                    var link = (GALNENIA::Size100mmPresentationModelLink)Link;
                    if (link != null) {
                        // A null value writes a null link. Otherwise the value's own link is
                        // handed to the presentation model.
                        link.Width = (GALNENIA::Length100mmPresentationModelLink)value?.Link;
                    }
                }
            }
        }
        /// <summary>
        /// [100mm単位]の幅が変更された時に実行する
        /// </summary>
        /// <param name="width">[100mm単位]の幅</param>
        public void
        WidthChanged(Length100mmViewModel width) {
            // Stores without comparing and always raises Width. The change callback uses this path
            // so that presentation-side changes are not written back.
            width_ = width;
            RaisePropertyChanged("Width");
        }
        /// <summary>
        /// [100mm単位]の高さを取得/設定する
        /// </summary>
        public Length100mmViewModel
        Height {
            get { return height_; }
            set {
                if (!object.Equals(height_, value)) {
                    // Same order as Width: store and notify locally, then write to the link.
                    HeightChanged(value);

                    var link = (GALNENIA::Size100mmPresentationModelLink)Link;
                    if (link != null) {
                        // A null value writes a null link to Height.
                        link.Height = (GALNENIA::Length100mmPresentationModelLink)value?.Link;
                    }
                }
            }
        }
        /// <summary>
        /// [100mm単位]の高さが変更された時に実行する
        /// </summary>
        /// <param name="height">[100mm単位]の高さ</param>
        public void
        HeightChanged(Length100mmViewModel height) {
            height_ = height;
            RaisePropertyChanged("Height");
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデルへのポインタ(IntPtr)</param>
        public
        Size100mmViewModel(IntPtr presentationModel)
        : base() {
            var link = new GALNENIA::Size100mmPresentationModelLink(presentationModel);
            Initialize(link);
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void
        Initialize(GALNENIA::Size100mmPresentationModelLink link) {
            this.Link = link;
            ((GALNENIA::ObjectPresentationModelLink)link).CallbackData = AllocCallbackData(this, link);

            // The existing Length100mm view models are looked up through their links. A null link
            // gives a null field.
            width_ = Length100mmViewModel.ViewModelFrom(link.Width);
            height_ = Length100mmViewModel.ViewModelFrom(link.Height);
        }

        /// <summary>
        /// Dispose時に処理を実行する
        /// </summary>
        /// <param name="disposing">マネージドリソースの解放:true</param>
        protected override void
        Dispose(bool disposing) {
            // The flag lets repeated Dispose calls skip the release steps while base.Dispose still
            // runs every time. References are cleared only when disposing is true.
            // FreeCallbackData runs on both paths.
            if (!isDisposed_) {
                if (disposing) {
                    width_ = null;
                    height_ = null;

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
        public static Size100mmViewModel
        ViewModelFrom(GALNENIA::Size100mmPresentationModelLink link) {
            if (link == null) {
                return null;
            }
            // Returns the instance registered through CallbackData rather than creating one. The
            // result is null for a null link.
            return (Size100mmViewModel)PSM::ObjectViewModel.ViewModelFrom(((GALNENIA::ObjectPresentationModelLink)link).CallbackData);
        }
        /// <summary>
        /// プレゼンテーションモデルからビューモデルのコレクションを生成する
        /// </summary>
        /// <param name="links">プレゼンテーションモデルのコレクションへの参照</param>
        /// <returns>プレゼンテーションモデルの参照からビューモデルのコレクションを生成して返す</returns>
        public static System.Collections.ObjectModel.ObservableCollection<Size100mmViewModel>
        ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<GALNENIA::Size100mmPresentationModelLink> links) {
            // Null or empty input gives a new empty collection. Unresolved links are skipped, so
            // the result can be shorter than the input.
            if (links == null || links.Count == 0) {
                return new System.Collections.ObjectModel.ObservableCollection<Size100mmViewModel>();
            }

            var collection = new System.Collections.ObjectModel.ObservableCollection<Size100mmViewModel>();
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
        public static System.Collections.ObjectModel.ObservableCollection<GALNENIA::Size100mmPresentationModelLink>
        LinksFrom(System.Collections.ObjectModel.ObservableCollection<Size100mmViewModel> viewModels) {
            // Null or empty input gives null, unlike ViewModelsFrom.
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }

            var collection = new System.Collections.ObjectModel.ObservableCollection<GALNENIA::Size100mmPresentationModelLink>();
            foreach (var viewModel in viewModels) {
                collection.Add((GALNENIA::Size100mmPresentationModelLink)viewModel.Link);
            }
            return collection;
        }

        /// <summary>
        /// プレゼンテーションモデルから呼ばれるデリゲートを
        /// プレゼンテーション層に渡すコールバック関数群
        /// </summary>
        public static void
        InstallDelegates() {
            // Registers the lifetime callbacks and one callback per changed property. The change
            // callbacks do nothing for a pointer whose view model is not found.
            GALNENIA::Size100mmPresentationModelLink.
                InstallConstructedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        ConstructedCallback));

            GALNENIA::Size100mmPresentationModelLink.
                InstallDestructingDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        DestructingCallback));

            GALNENIA::Size100mmPresentationModelLink.
                InstallWidthChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        WidthChangedCallback));
            GALNENIA::Size100mmPresentationModelLink.
                InstallHeightChangedDelegate(
                    new GALNENIA::ObjectPresentationModelLink.CallbackDelegate(
                        HeightChangedCallback));
        }
        private static void
        ConstructedCallback(IntPtr data) {
            // The constructor registers the instance through the callback data. Its
            // AcceptsGarbageCollection stays false until DestructingCallback sets it back.
            var viewModel = new Size100mmViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }
        private static void
        DestructingCallback(IntPtr data) {
            var viewModel = (Size100mmViewModel)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // AcceptsGarbageCollection is set back to true before Dispose releases the
                // callback data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void
        WidthChangedCallback(IntPtr data) {
            var viewModel = (Size100mmViewModel)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Calls WidthChanged, not the Width setter, so the value just read from the link
                // is not written back to it.
                viewModel.WidthChanged(
                    Length100mmViewModel.ViewModelFrom(((GALNENIA::Size100mmPresentationModelLink)viewModel.Link).Width));
            }
        }
        private static void
        HeightChangedCallback(IntPtr data) {
            var viewModel = (Size100mmViewModel)PSM::ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Calls HeightChanged, not the Height setter, so no write-back happens.
                viewModel.HeightChanged(
                    Length100mmViewModel.ViewModelFrom(((GALNENIA::Size100mmPresentationModelLink)viewModel.Link).Height));
            }
        }
    }
}
