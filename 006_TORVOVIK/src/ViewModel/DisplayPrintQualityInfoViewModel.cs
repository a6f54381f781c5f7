/*
 * Holds a bindable copy of one model-side print-quality entry, an integer Type and a Name string,
 * both writable from the view and kept in step with a
 * DisplayPrintQualityInfoPresentationModelLink. InstallDelegates registers the static callbacks,
 * and the construction callback creates an instance that wraps the native pointer, stores callback
 * data in the link and copies both values. Model-side changes come back as callbacks that look up
 * the instance from the pointer, reread the link and call TypeChanged or NameChanged, which store
 * the value and raise PropertyChanged. View-side sets notify first and then write the link. The
 * destructing callback makes the instance collectable again and disposes it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 表示用仕上げ画質情報ビューモデルクラス
    /// </summary>
    public class DisplayPrintQualityInfoViewModel : ObjectViewModel
    {
        /// <summary>
        /// Guards Dispose(bool) so that its release steps run only once.
        /// </summary>
        private bool isDisposed_ = false; // 表示用仕上げ画質情報のdisposedフラグ

        /// <summary>
        /// プロパティ: 表示用仕上げ画質タイプ
        /// </summary>
        public int Type
        {
            get
            {
                return type_;
            }
            set
            {
                // object.Equals on the boxed ints compares values, so setting 3 while type_ is 3
                // does nothing, while a change from 3 to 4 updates type_, raises PropertyChanged
                // and then writes link.Type.
                if (!object.Equals(type_, value))
                {
                    TypeChanged(value);
                    DisplayPrintQualityInfoPresentationModelLink link_ = ((DisplayPrintQualityInfoPresentationModelLink)(Link));
                    // Dispose(true) sets Link to null; after that the setter still updates the
                    // local copy but writes nothing.
                    if (link_ != null)
                    {
                        link_.Type = value;
                    }
                }
            }
        }
        /// <summary>
        /// No range is checked; any int from the view or the link is stored as is.
        /// </summary>
        private int type_;
        /// <summary>
        /// モデル -> ビューモデル: プロパティ表示用仕上げ画質タイプの変更通知
        /// </summary>
        /// <param name="type">プロパティ表示用仕上げ画質タイプ</param>
        public void TypeChanged(int type)
        {
            // Called both from the setter and from TypeChangedCallback, and it notifies every time
            // without comparing.
            type_ = type;
            RaisePropertyChanged("Type");
        }

        /// <summary>
        /// プロパティ: 表示用仕上げ画質名
        /// </summary>
        public string Name
        {
            get
            {
                return name_;
            }
            set
            {
                // Names are compared by content, so assigning an equal string, or null while name_
                // is null, causes no notification and no write.
                if (!object.Equals(name_, value))
                {
                    NameChanged(value);
                    DisplayPrintQualityInfoPresentationModelLink link_ = ((DisplayPrintQualityInfoPresentationModelLink)(Link));
                    if (link_ != null)
                    {
                        link_.Name = value;
                    }
                }
            }
        }
        private string name_;
        /// <summary>
        /// モデル -> ビューモデル: プロパティ表示用仕上げ画質名の変更通知
        /// </summary>
        /// <param name="name">プロパティ表示用仕上げ画質名</param>
        public void NameChanged(string name)
        {
            // Like TypeChanged, this stores and notifies without checking whether the name
            // actually changed.
            name_ = name;
            RaisePropertyChanged("Name");
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデル</param>
        public DisplayPrintQualityInfoViewModel(IntPtr presentationModel)
        {
            // The pointer from the model side is wrapped in a new link object, through which Type
            // and Name are read and written from then on.
            DisplayPrintQualityInfoPresentationModelLink plink_ = new DisplayPrintQualityInfoPresentationModelLink(presentationModel);
            Initialize(plink_);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="link">プレゼンテーションモデルリンク</param>
        private void Initialize(DisplayPrintQualityInfoPresentationModelLink link)
        {
            Link = link;
            // ViewModelFrom later passes this stored CallbackData to the base lookup to get back
            // to this instance.
            link.CallbackData = AllocCallbackData(this, link);
            // Direct field assignment keeps construction from writing back to the link or raising
            // PropertyChanged.
            type_ = link.Type;
            name_ = link.Name;
        }

        /// <summary>
        /// 解放
        /// </summary>
        /// <param name="disposing">falseならばファイナライザから呼ばれている</param>
        override protected void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Only explicit disposal drops managed references; there is no bitmap field to
                // clear here, unlike the image-holding view models.
                if (disposing)
                {

                    this.selfPointer_ = null;
                    this.Link = null; // 先にファイナライザからDestructingCallbackが呼ばれて_linkは解放されている
                }

                // Runs on both the explicit and the finalizer path, so the callback data is freed
                // either way.
                FreeCallbackData();

                isDisposed_ = true;
            }
            // Reached on every call, even when isDisposed_ was already set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// プレゼンテーションリンクから表示用仕上げ画質情報ビューモデルを取得する
        /// </summary>
        /// <param name="link">プレゼンテーションリンク</param>
        /// <returns>表示用仕上げ画質情報ビューモデルへの参照</returns>
        public static DisplayPrintQualityInfoViewModel ViewModelFrom(DisplayPrintQualityInfoPresentationModelLink link)
        {
            // A null link gives a null result instead of an exception.
            if (link == null)
            {
                return null;
            }

            // The cast throws InvalidCastException if the stored data leads to a view model of
            // another type.
            return (DisplayPrintQualityInfoViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// プレゼンテーションリンクの配列から表示用仕上げ画質情報ビューモデルの配列を取得する
        /// </summary>
        /// <param name="links">プレゼンテーションリンクの配列</param>
        /// <returns>表示用仕上げ画質情報ビューモデルの配列</returns>
        public static System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoPresentationModelLink> links)
        {
            // Null and empty input both give a new empty collection, never null.
            if ((links == null) || (links.Count == 0))
            {
                return new System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoViewModel>();
            }

            System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoViewModel> viewModels = new System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoViewModel>();
            foreach (var link in links)
            {
                // Links whose lookup returns null are dropped and the rest keep their order, so
                // the result can be shorter than the input.
                var vm = ViewModelFrom(link);
                if (vm != null)
                {
                    viewModels.Add(vm);
                }
            }

            return viewModels;
        }

        /// <summary>
        /// 表示用仕上げ画質情報ビューモデルの配列から表示用仕上げ画質情報プレゼンテーションリンクの配列を取得する
        /// </summary>
        /// <param name="viewModels">ビューモデルの配列</param>
        /// <returns>プレゼンテーションリンクの配列</returns>
        public static System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoViewModel> viewModels)
        {
            if ((viewModels == null) || (viewModels.Count == 0))
            {
                // Returns null rather than an empty collection, unlike ViewModelsFrom, so callers
                // must check the result.
                return null;
            }

            System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoPresentationModelLink> links = new System.Collections.ObjectModel.ObservableCollection<DisplayPrintQualityInfoPresentationModelLink>();
            foreach (DisplayPrintQualityInfoViewModel viewModel in viewModels)
            {
                // Each element's Link is cast and added in order; a null element throws
                // NullReferenceException when its Link is read.
                links.Add((DisplayPrintQualityInfoPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        /// <summary>
        /// デリゲートをインストールする
        /// </summary>
        static public void InstallDelegates()
        {
            // Model-side objects created before these registrations run get no view model from
            // ConstructedCallback.
            DisplayPrintQualityInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            DisplayPrintQualityInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            DisplayPrintQualityInfoPresentationModelLink.InstallTypeChangedDelegate(TypeChangedCallback);
            DisplayPrintQualityInfoPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
        }

        #region PresentationModelから呼ばれるデリゲートの実装
        /// <summary>
        /// コールバック: コンストラクタ実行後
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is not stored here; later callbacks find it through the lookup on
            // data.
            DisplayPrintQualityInfoViewModel viewModel = new DisplayPrintQualityInfoViewModel(data);
            viewModel.AcceptsGarbageCollection = false; // リンク先のモデルからも参照されるのでGC対象から外す
        }

        /// <summary>
        /// コールバック: デストラクタ実行前
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void DestructingCallback(IntPtr data)
        {
            // If no view model is found for data, nothing happens.
            DisplayPrintQualityInfoViewModel viewModel = (DisplayPrintQualityInfoViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true; // もう参照はくるはずがないので開放可能
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// コールバック: プロパティ表示用仕上げ画質タイプの変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void TypeChangedCallback(IntPtr data)
        {
            DisplayPrintQualityInfoViewModel viewModel = (DisplayPrintQualityInfoViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The callback passes only data, so the current Type is reread from the link and
                // handed to TypeChanged.
                viewModel.TypeChanged(((DisplayPrintQualityInfoPresentationModelLink)viewModel.Link).Type);
            }
        }

        /// <summary>
        /// コールバック: プロパティ表示用仕上げ画質名の変更通知
        /// </summary>
        /// <param name="data">に関連付いているCLIライブラリのデータ</param>
        private static void NameChangedCallback(IntPtr data)
        {
            DisplayPrintQualityInfoViewModel viewModel = (DisplayPrintQualityInfoViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Same reread-then-notify path for Name.
                viewModel.NameChanged(((DisplayPrintQualityInfoPresentationModelLink)viewModel.Link).Name);
            }
        }

        #endregion

    }

}
