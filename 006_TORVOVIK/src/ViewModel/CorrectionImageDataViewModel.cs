/*
 * Keeps a bindable copy of one model-side object's correction image and its IsHRP flag,
 * synchronised with a CorrectionImageDataPresentationModelLink in both directions. After
 * InstallDelegates registers the static callbacks, the model side's construction callback creates
 * an instance that wraps the native pointer, stores its callback data in the link and copies both
 * values. Model changes arrive as callbacks that find the instance from the pointer, reread the
 * link and call ImageChanged or IsHRPChanged. Setting IsHRP from the view updates the copy, raises
 * PropertyChanged and then writes the link. The destructing callback makes the instance
 * collectable again and disposes it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using GALNENIA.ViewModel;
namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 補正画像情報ビューモデルクラス
    /// </summary>
    public class CorrectionImageDataViewModel : ObjectViewModel
    {
        /// <summary>
        /// Guards Dispose(bool) so that its release steps run only once.
        /// </summary>
        private bool isDisposed_ = false; // 補正画像情報のdisposedフラグ

        /// <summary>
        /// プロパティ: 補正画像
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource Image
        {
            // Image has no setter; it changes only when the model reports a new one through
            // ImageChanged.
            get
            {
                return image_;
            }
        }
        private System.Windows.Media.Imaging.BitmapSource image_;
        /// <summary>
        /// モデル -> ビューモデル: プロパティ補正画像の変更通知
        /// </summary>
        /// <param name="image">プロパティ補正画像</param>
        public void ImageChanged(System.Windows.Media.Imaging.BitmapSource image)
        {
            // Stored without comparison, so each notification raises PropertyChanged, even for the
            // same bitmap reference or null.
            image_ = image;
            RaisePropertyChanged("Image");
        }

        /// <summary>
        /// プロパティ: 高解像度モードが選択中であるか否か
        /// </summary>
        public bool IsHRP
        {
            get
            {
                return isHRP_;
            }
            set
            {
                // An equal value ends here; only a real change such as false to true updates the
                // field, notifies bindings and writes the link.
                if (!object.Equals(isHRP_, value))
                {
                    IsHRPChanged(value);
                    CorrectionImageDataPresentationModelLink link_ = ((CorrectionImageDataPresentationModelLink)(Link));
                    // Skipped when Link is null, as it is after Dispose(true); the local value and
                    // notification have already happened by then.
                    if (link_ != null)
                    {
                        link_.IsHRP = value;
                    }
                }
            }
        }
        private bool isHRP_;
        /// <summary>
        /// モデル -> ビューモデル: プロパティ高解像度モードが選択中であるか否かの変更通知
        /// </summary>
        /// <param name="isHRP">プロパティ高解像度モードが選択中であるか否か</param>
        public void IsHRPChanged(bool isHRP)
        {
            isHRP_ = isHRP;
            RaisePropertyChanged("IsHRP");
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデル</param>
        public CorrectionImageDataViewModel(IntPtr presentationModel)
        {
            // Wraps the model pointer; all later reads of Image and IsHRP and writes of IsHRP go
            // through this link.
            CorrectionImageDataPresentationModelLink plink_ = new CorrectionImageDataPresentationModelLink(presentationModel);
            Initialize(plink_);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="link">プレゼンテーションモデルリンク</param>
        private void Initialize(CorrectionImageDataPresentationModelLink link)
        {
            Link = link;
            // ViewModelFrom later passes this CallbackData to the base lookup to find this
            // instance from its link.
            link.CallbackData = AllocCallbackData(this, link);
            // The fields are filled directly, so construction neither writes back to the link nor
            // raises PropertyChanged.
            image_ = link.Image;
            isHRP_ = link.IsHRP;
        }

        /// <summary>
        /// 解放
        /// </summary>
        /// <param name="disposing">falseならばファイナライザから呼ばれている</param>
        override protected void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Managed references are cleared only on explicit disposal, not when called from
                // the finalizer.
                if (disposing)
                {
                    this.image_ = null;
                    this.selfPointer_ = null;
                    this.Link = null; // 先にファイナライザからDestructingCallbackが呼ばれて_linkは解放されている
                }

                // Runs in both paths, so finalization also frees the callback data.
                FreeCallbackData();

                isDisposed_ = true;
            }
            // Called every time, even when isDisposed_ was already set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// プレゼンテーションリンクから補正画像情報ビューモデルを取得する
        /// </summary>
        /// <param name="link">プレゼンテーションリンク</param>
        /// <returns>補正画像情報ビューモデルへの参照</returns>
        public static CorrectionImageDataViewModel ViewModelFrom(CorrectionImageDataPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            // The cast throws InvalidCastException if the stored data leads to a view model of
            // another type.
            return (CorrectionImageDataViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// プレゼンテーションリンクの配列から補正画像情報ビューモデルの配列を取得する
        /// </summary>
        /// <param name="links">プレゼンテーションリンクの配列</param>
        /// <returns>補正画像情報ビューモデルの配列</returns>
        public static System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataPresentationModelLink> links)
        {
            // Null or empty input yields a new empty collection rather than null.
            if ((links == null) || (links.Count == 0))
            {
                return new System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataViewModel>();
            }

            System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataViewModel> viewModels = new System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataViewModel>();
            foreach (var link in links)
            {
                // Links without a view model are left out while order is kept; for example links
                // a, null, c give the view models for a and c only.
                var vm = ViewModelFrom(link);
                if (vm != null)
                {
                    viewModels.Add(vm);
                }
            }

            return viewModels;
        }

        /// <summary>
        /// 補正画像情報ビューモデルの配列から補正画像情報プレゼンテーションリンクの配列を取得する
        /// </summary>
        /// <param name="viewModels">ビューモデルの配列</param>
        /// <returns>プレゼンテーションリンクの配列</returns>
        public static System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataViewModel> viewModels)
        {
            if ((viewModels == null) || (viewModels.Count == 0))
            {
                // Returns null, not an empty collection, unlike ViewModelsFrom.
                return null;
            }

            System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataPresentationModelLink> links = new System.Collections.ObjectModel.ObservableCollection<CorrectionImageDataPresentationModelLink>();
            foreach (CorrectionImageDataViewModel viewModel in viewModels)
            {
                // Order is kept, and each element's Link is added as it is; a null element throws
                // NullReferenceException here.
                links.Add((CorrectionImageDataPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        /// <summary>
        /// デリゲートをインストールする
        /// </summary>
        static public void InstallDelegates()
        {
            // Until these are installed, model-side construction creates no
            // CorrectionImageDataViewModel and change notifications reach no instance.
            CorrectionImageDataPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            CorrectionImageDataPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            CorrectionImageDataPresentationModelLink.InstallImageChangedDelegate(ImageChangedCallback);
            CorrectionImageDataPresentationModelLink.InstallIsHRPChangedDelegate(IsHRPChangedCallback);
        }



        #region PresentationModelから呼ばれるデリゲートの実装
        /// <summary>
        /// コールバック: コンストラクタ実行後
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void ConstructedCallback(IntPtr data)
        {
            // The instance is not kept in any field here; later callbacks find it again through
            // data.
            CorrectionImageDataViewModel viewModel = new CorrectionImageDataViewModel(data);
            viewModel.AcceptsGarbageCollection = false; // リンク先のモデルからも参照されるのでGC対象から外す
        }

        /// <summary>
        /// コールバック: デストラクタ実行前
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void DestructingCallback(IntPtr data)
        {
            // Data with no matching view model is ignored.
            CorrectionImageDataViewModel viewModel = (CorrectionImageDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true; // もう参照はくるはずがないので開放可能
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// コールバック: プロパティ補正画像の変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void ImageChangedCallback(IntPtr data)
        {
            CorrectionImageDataViewModel viewModel = (CorrectionImageDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The callback passes only data, so the new image is reread from the link before
                // ImageChanged stores and announces it.
                viewModel.ImageChanged(((CorrectionImageDataPresentationModelLink)viewModel.Link).Image);
            }
        }

        /// <summary>
        /// コールバック: プロパティ高解像度モードが選択中であるか否かの変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void IsHRPChangedCallback(IntPtr data)
        {
            CorrectionImageDataViewModel viewModel = (CorrectionImageDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Same reread-then-notify path for the IsHRP flag.
                viewModel.IsHRPChanged(((CorrectionImageDataPresentationModelLink)viewModel.Link).IsHRP);
            }
        }

        #endregion

    }

}
