/*
 * Mirrors one model-side object's CRP and DRP selection flags, multi-snap button visibility,
 * thumbnail and device title as bindable properties, keeping a local copy of each value.
 * InstallDelegates registers static callbacks on CRPSettingDataPresentationModelLink. The
 * constructed callback creates a view model for the native pointer, and its Initialize attaches a
 * link, stores the result of AllocCallbackData(this, link) in the link's CallbackData and copies
 * every current value. Change callbacks find the instance from the pointer, reread the value from
 * the link and hand it to the matching ...Changed method, which stores it and raises
 * PropertyChanged. Writable setters go the other way: they update the local copy and notify first,
 * then push the value to the link.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using GALNENIA.ViewModel;
namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// CRP設定情報ビューモデルクラス
    /// </summary>
    public class CRPSettingDataViewModel : ObjectViewModel
    {
        /// <summary>
        /// Set once Dispose(bool) has run its release steps, so later calls skip them.
        /// </summary>
        private bool isDisposed_ = false; // CRP設定情報のdisposedフラグ

        /// <summary>
        /// プロパティ: CRPボタンが選択状態であるか否か
        /// </summary>
        public bool IsCRP
        {
            get
            {
                return isCRP_;
            }
            set
            {
                // object.Equals compares the boxed bools by value, so assigning the current value
                // does nothing: no PropertyChanged and no write to the link. Only a real change,
                // for example false to true, goes on.
                if (!object.Equals(isCRP_, value))
                {
                    // The field and PropertyChanged are updated before the link is written, so
                    // bindings see the new value even when there is no link to write to.
                    IsCRPChanged(value);
                    // Dispose(true) sets Link to null; the null check lets the setter still update
                    // the local value and notify after that.
                    CRPSettingDataPresentationModelLink link_ = ((CRPSettingDataPresentationModelLink)(Link));
                    if (link_ != null)
                    {
                        link_.IsCRP = value;
                    }
                }
            }
        }
        /// <summary>
        /// Backing copy returned by IsCRP; filled from the link in Initialize and afterwards
        /// changed only through IsCRPChanged.
        /// </summary>
        private bool isCRP_;
        /// <summary>
        /// モデル -> ビューモデル: プロパティCRPボタンが選択状態であるか否かの変更通知
        /// </summary>
        /// <param name="isCRP">プロパティCRPボタンが選択状態であるか否か</param>
        public void IsCRPChanged(bool isCRP)
        {
            // Unlike the setter there is no equality check here, so every model-side notification
            // stores the value and raises PropertyChanged, even when it is unchanged.
            isCRP_ = isCRP;
            RaisePropertyChanged("IsCRP");
        }

        /// <summary>
        /// プロパティ: DRPボタンが選択状態であるか否か
        /// </summary>
        public bool IsDRP
        {
            get
            {
                return isDRP_;
            }
            set
            {
                // Same flow as IsCRP: an equal value is ignored, otherwise the local update and
                // notification come first and the link write comes last.
                if (!object.Equals(isDRP_, value))
                {
                    IsDRPChanged(value);
                    CRPSettingDataPresentationModelLink link_ = ((CRPSettingDataPresentationModelLink)(Link));
                    if (link_ != null)
                    {
                        link_.IsDRP = value;
                    }
                }
            }
        }
        private bool isDRP_;
        /// <summary>
        /// モデル -> ビューモデル: プロパティDRPボタンが選択状態であるか否かの変更通知
        /// </summary>
        /// <param name="isDRP">プロパティDRPボタンが選択状態であるか否か</param>
        public void IsDRPChanged(bool isDRP)
        {
            isDRP_ = isDRP;
            RaisePropertyChanged("IsDRP");
        }

        /// <summary>
        /// プロパティ: マルチスナップボタン表示可否
        /// </summary>
        public System.Windows.Visibility CanDRP
        {
            // There is no setter, so the view cannot change this; only CanDRPChanged, reached from
            // the model-side callback, updates it.
            get
            {
                return canDRP_;
            }
        }
        /// <summary>
        /// Hidden applies only until Initialize, which overwrites it with link.CanDRP.
        /// </summary>
        private System.Windows.Visibility canDRP_ = System.Windows.Visibility.Hidden;
        /// <summary>
        /// モデル -> ビューモデル: プロパティマルチスナップボタン表示可否の変更通知
        /// </summary>
        /// <param name="canDRP">プロパティマルチスナップボタン表示可否</param>
        public void CanDRPChanged(System.Windows.Visibility canDRP)
        {
            canDRP_ = canDRP;
            RaisePropertyChanged("CanDRP");
        }

        /// <summary>
        /// プロパティ: マルチスナップボタンサムネイル
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource Thumbnail
        {
            // Read-only for the view; a new thumbnail can arrive only from the model through
            // ThumbnailChanged.
            get
            {
                return thumbnail_;
            }
        }
        private System.Windows.Media.Imaging.BitmapSource thumbnail_;
        /// <summary>
        /// モデル -> ビューモデル: プロパティマルチスナップボタンサムネイルの変更通知
        /// </summary>
        /// <param name="thumbnail">プロパティマルチスナップボタンサムネイル</param>
        public void ThumbnailChanged(System.Windows.Media.Imaging.BitmapSource thumbnail)
        {
            // The reference is stored as given, null included, and the notification makes bindings
            // read Thumbnail again.
            thumbnail_ = thumbnail;
            RaisePropertyChanged("Thumbnail");
        }

        /// <summary>
        /// プロパティ: マルチスナップ対象デバイス名
        /// </summary>
        public string DrpTitle
        {
            get
            {
                return drpTitle_;
            }
            set
            {
                // For strings object.Equals compares contents, so setting "A" while drpTitle_ is
                // already "A" does nothing, and null against null also counts as equal.
                if (!object.Equals(drpTitle_, value))
                {
                    DrpTitleChanged(value);
                    CRPSettingDataPresentationModelLink link_ = ((CRPSettingDataPresentationModelLink)(Link));
                    if (link_ != null)
                    {
                        link_.DrpTitle = value;
                    }
                }
            }
        }
        private string drpTitle_;
        /// <summary>
        /// モデル -> ビューモデル: プロパティマルチスナップ対象デバイス名の変更通知
        /// </summary>
        /// <param name="drpTitle">プロパティマルチスナップ対象デバイス名</param>
        public void DrpTitleChanged(string drpTitle)
        {
            drpTitle_ = drpTitle;
            RaisePropertyChanged("DrpTitle");
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデル</param>
        public CRPSettingDataViewModel(IntPtr presentationModel)
        {
            // The IntPtr from the model side is wrapped in a new link object, and every later
            // property read and write goes through that link.
            CRPSettingDataPresentationModelLink plink_ = new CRPSettingDataPresentationModelLink(presentationModel);
            Initialize(plink_);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="link">プレゼンテーションモデルリンク</param>
        private void Initialize(CRPSettingDataPresentationModelLink link)
        {
            // Link is the object that the setters and change callbacks later cast back to
            // CRPSettingDataPresentationModelLink.
            Link = link;
            // ViewModelFrom(link) passes this stored CallbackData to the base lookup to get back
            // to this instance.
            link.CallbackData = AllocCallbackData(this, link);
            // Initial values go straight into the fields rather than through the setters, so
            // construction neither writes back to the link nor raises PropertyChanged.
            isCRP_ = link.IsCRP;
            isDRP_ = link.IsDRP;
            canDRP_ = link.CanDRP;
            thumbnail_ = link.Thumbnail;
            drpTitle_ = link.DrpTitle;
        }

        /// <summary>
        /// 解放
        /// </summary>
        /// <param name="disposing">falseならばファイナライザから呼ばれている</param>
        override protected void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Managed references are dropped only on explicit disposal; when called from the
                // finalizer (disposing false) other managed objects may already be finalized, so
                // they are left alone.
                if (disposing)
                {
                    this.thumbnail_ = null;
                    this.selfPointer_ = null;
                    this.Link = null; // 先にファイナライザからDestructingCallbackが呼ばれて_linkは解放されている
                }

                // Runs in both paths, so the callback data is freed whether disposal comes from
                // Dispose or from the finalizer.
                FreeCallbackData();

                isDisposed_ = true;
            }
            // The base class is called on every call, including repeated ones after isDisposed_ is
            // already set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// プレゼンテーションリンクからCRP設定情報ビューモデルを取得する
        /// </summary>
        /// <param name="link">プレゼンテーションリンク</param>
        /// <returns>CRP設定情報ビューモデルへの参照</returns>
        public static CRPSettingDataViewModel ViewModelFrom(CRPSettingDataPresentationModelLink link)
        {
            // A null link gives a null result instead of an exception.
            if (link == null)
            {
                return null;
            }

            // The cast throws InvalidCastException if the stored data leads to a view model of
            // another type.
            return (CRPSettingDataViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// プレゼンテーションリンクの配列からCRP設定情報ビューモデルの配列を取得する
        /// </summary>
        /// <param name="links">プレゼンテーションリンクの配列</param>
        /// <returns>CRP設定情報ビューモデルの配列</returns>
        public static System.Collections.ObjectModel.ObservableCollection<CRPSettingDataViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<CRPSettingDataPresentationModelLink> links)
        {
            // Null and empty input both give a new empty collection, never null.
            if ((links == null) || (links.Count == 0))
            {
                return new System.Collections.ObjectModel.ObservableCollection<CRPSettingDataViewModel>();
            }

            System.Collections.ObjectModel.ObservableCollection<CRPSettingDataViewModel> viewModels = new System.Collections.ObjectModel.ObservableCollection<CRPSettingDataViewModel>();
            foreach (var link in links)
            {
                // Links whose lookup returns null are skipped and the rest keep their order; for
                // example three links where the second is null give two view models.
                var vm = ViewModelFrom(link);
                if (vm != null)
                {
                    viewModels.Add(vm);
                }
            }

            return viewModels;
        }

        /// <summary>
        /// CRP設定情報ビューモデルの配列からCRP設定情報プレゼンテーションリンクの配列を取得する
        /// </summary>
        /// <param name="viewModels">ビューモデルの配列</param>
        /// <returns>プレゼンテーションリンクの配列</returns>
        public static System.Collections.ObjectModel.ObservableCollection<CRPSettingDataPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<CRPSettingDataViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null here, so callers must handle
            // a null result.
            if ((viewModels == null) || (viewModels.Count == 0))
            {
                return null;
            }

            System.Collections.ObjectModel.ObservableCollection<CRPSettingDataPresentationModelLink> links = new System.Collections.ObjectModel.ObservableCollection<CRPSettingDataPresentationModelLink>();
            foreach (CRPSettingDataViewModel viewModel in viewModels)
            {
                // Each element's Link is cast and added in the same order; a null element makes
                // viewModel.Link throw NullReferenceException.
                links.Add((CRPSettingDataPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        /// <summary>
        /// デリゲートをインストールする
        /// </summary>
        static public void InstallDelegates()
        {
            // Objects constructed on the model side before these registrations run get no view
            // model from ConstructedCallback and their change notifications reach no instance.
            CRPSettingDataPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            CRPSettingDataPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            CRPSettingDataPresentationModelLink.InstallIsCRPChangedDelegate(IsCRPChangedCallback);
            CRPSettingDataPresentationModelLink.InstallIsDRPChangedDelegate(IsDRPChangedCallback);
            CRPSettingDataPresentationModelLink.InstallCanDRPChangedDelegate(CanDRPChangedCallback);
            CRPSettingDataPresentationModelLink.InstallThumbnailChangedDelegate(ThumbnailChangedCallback);
            CRPSettingDataPresentationModelLink.InstallDrpTitleChangedDelegate(DrpTitleChangedCallback);
        }



        #region PresentationModelから呼ばれるデリゲートの実装
        /// <summary>
        /// コールバック: コンストラクタ実行後
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is not kept in any field here; later callbacks reach it only
            // through the lookup on data that Initialize set up.
            CRPSettingDataViewModel viewModel = new CRPSettingDataViewModel(data);
            viewModel.AcceptsGarbageCollection = false; // リンク先のモデルからも参照されるのでGC対象から外す
        }

        /// <summary>
        /// コールバック: デストラクタ実行前
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void DestructingCallback(IntPtr data)
        {
            // If no view model is found for data, the callback does nothing.
            CRPSettingDataViewModel viewModel = (CRPSettingDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true; // もう参照はくるはずがないので開放可能
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// コールバック: プロパティCRPボタンが選択状態であるか否かの変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void IsCRPChangedCallback(IntPtr data)
        {
            // The callback carries only data, so the current value is reread from the link and
            // then stored and announced by IsCRPChanged.
            CRPSettingDataViewModel viewModel = (CRPSettingDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsCRPChanged(((CRPSettingDataPresentationModelLink)viewModel.Link).IsCRP);
            }
        }

        /// <summary>
        /// コールバック: プロパティDRPボタンが選択状態であるか否かの変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void IsDRPChangedCallback(IntPtr data)
        {
            // Same reread-then-notify path as IsCRPChangedCallback, for the DRP flag.
            CRPSettingDataViewModel viewModel = (CRPSettingDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsDRPChanged(((CRPSettingDataPresentationModelLink)viewModel.Link).IsDRP);
            }
        }

        /// <summary>
        /// コールバック: プロパティマルチスナップボタン表示可否の変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void CanDRPChangedCallback(IntPtr data)
        {
            CRPSettingDataViewModel viewModel = (CRPSettingDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // This is the only route by which CanDRP changes after construction.
                viewModel.CanDRPChanged(((CRPSettingDataPresentationModelLink)viewModel.Link).CanDRP);
            }
        }

        /// <summary>
        /// コールバック: プロパティマルチスナップボタンサムネイルの変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void ThumbnailChangedCallback(IntPtr data)
        {
            CRPSettingDataViewModel viewModel = (CRPSettingDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The thumbnail reference read from the link is passed on unchanged, null
                // included.
                viewModel.ThumbnailChanged(((CRPSettingDataPresentationModelLink)viewModel.Link).Thumbnail);
            }
        }

        /// <summary>
        /// コールバック: プロパティマルチスナップ対象デバイス名の変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void DrpTitleChangedCallback(IntPtr data)
        {
            CRPSettingDataViewModel viewModel = (CRPSettingDataViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The title is read back from the link, so the bound value is whatever the model
                // holds at the time of the callback.
                viewModel.DrpTitleChanged(((CRPSettingDataPresentationModelLink)viewModel.Link).DrpTitle);
            }
        }

        #endregion

    }

}
