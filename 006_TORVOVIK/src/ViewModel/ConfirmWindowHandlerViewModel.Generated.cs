/*
 * An abstract base that exposes a native confirm-window handler to WPF: the current confirm window
 * view model, plus a command that asks the native side to open it. Construction wraps the native
 * pointer in a link and registers this instance and the link under one callback handle. It then
 * resolves the window's view model from the nested link. Setting ConfirmWindow notifies and writes
 * the window's link back. Native changes arrive through ConfirmWindowChangedCallback, which only
 * notifies. Instances made by ConstructedCallback are the derived ConfirmWindowHandlerViewModel,
 * and the static lookups cast to that type.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using System.Collections.ObjectModel;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// ConfirmWindowHandlerViewModelBaseクラスです。
    /// </summary>
    public abstract class ConfirmWindowHandlerViewModelBase : ObjectViewModel
    {
        #region Fields

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// 確認ダイアログ
        /// </summary>
        private TORVOVIK.ViewModel.Windows.ConfirmWindowViewModel confirmWindow_;

		/// <summary>
		/// 確認ウィンドウを開くコマンド
		/// </summary>
		private TORVOVIK.View.Interactions.Commands.RelayCommand openConfirmWindowCommand_;
        #endregion

        #region Public properties
        /// <summary>
        /// 確認ダイアログを取得説定します。
        /// </summary>
        public TORVOVIK.ViewModel.Windows.ConfirmWindowViewModel ConfirmWindow
        {
            get
            {
                return this.confirmWindow_;
            }
            set
            {
                // Equal values are skipped, so no notification or link write happens.
                if (!object.Equals(this.confirmWindow_, value))
                {
                    ConfirmWindowChanged(value);
                    var link = this.Link as ConfirmWindowHandlerPresentationModelLink;
                    if (link != null)
                    {
                        // A null value clears the native window reference. Otherwise the window
                        // view model's link is cast to the presentation link type the handler
                        // expects.
                        link.ConfirmWindow = (GALNENIA.ViewModel.Windows.ConfirmWindowPresentationModelLink)(value?.Link);
                    }
                }
            }
        }

        /// <summary>
        /// ConfirmWindowの変更関数
        /// </summary>
        public virtual void ConfirmWindowChanged(TORVOVIK.ViewModel.Windows.ConfirmWindowViewModel confirmWindow)
        {
            // Both the setter and the native callback route through this overridable method, which
            // updates only the managed side.
            this.confirmWindow_ = confirmWindow;
            RaisePropertyChanged("ConfirmWindow");
        }
        #endregion

        #region Public commands

        /// <summary>
        /// 確認ウィンドウを開くコマンドを取得します。
        /// </summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand OpenConfirmWindowCommand
        {
            get
            {
                // Created on first access and reused afterwards; Dispose releases it only if it
                // was ever created.
                return this.openConfirmWindowCommand_ ?? (this.openConfirmWindowCommand_ = new TORVOVIK.View.Interactions.Commands.RelayCommand(OpenConfirmWindowExecute));
            }
        }

        /// <summary>
        /// 確認ウィンドウを開くコマンドの実行
        /// </summary>
        protected void OpenConfirmWindowExecute(object param)
        {
            // The parameter is ignored, and after Dispose Link is null, so the command then does
            // nothing.
            var link = this.Link as ConfirmWindowHandlerPresentationModelLink;
            if (link != null)
            {
                link.OpenConfirmWindow();
            }
        }
        #endregion

        #region Constructor and Initializer

        /// <summary>
        /// ConfirmWindowHandlerViewModelBaseクラスのコンストラクタです。
        /// </summary>
        public ConfirmWindowHandlerViewModelBase(System.IntPtr presentationModel)
        {
            // presentationModel is the native handler pointer that ConstructedCallback passes
            // through.
            var link = new ConfirmWindowHandlerPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void Initialize(ConfirmWindowHandlerPresentationModelLink link)
        {
            // The handle is stored on the link before the window is resolved. The nested window
            // view model is found through its own link, not created here.
            this.Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            this.confirmWindow_ = TORVOVIK.ViewModel.Windows.ConfirmWindowViewModelBase.ViewModelFrom(link.ConfirmWindow);
        }

        protected override void Dispose(bool disposing)
        {
            // The body runs once. The window reference and command are released only when
            // disposing, and the callback handle on both paths.
            if (!this.isDisposed_)
            {
                if (disposing)
                {
                    this.confirmWindow_ = null;
                    if (this.openConfirmWindowCommand_ != null)
                    {
                        this.openConfirmWindowCommand_.Dispose();
                        this.openConfirmWindowCommand_ = null;
                    }
                    this.selfPointer_ = null;
                    this.Link = null;
                }

                FreeCallbackData();

                this.isDisposed_ = true;
			}
            base.Dispose(disposing);
        }
        #endregion

        #region Public method

        /// <summary>
        /// Casts to the derived type; a null link yields null.
        /// </summary>
        public static ConfirmWindowHandlerViewModel ViewModelFrom(ConfirmWindowHandlerPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            // リンクのコールバック情報から、View Modelオブジェクトを取得
            return (ConfirmWindowHandlerViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Never returns null: links with no resolvable view model are skipped, and null or empty
        /// input gives an empty collection.
        /// </summary>
        public static ObservableCollection<ConfirmWindowHandlerViewModel> ViewModelsFrom(ObservableCollection<ConfirmWindowHandlerPresentationModelLink> links)
        {
            if (null == links || 0 == links.Count)
            {
                return new ObservableCollection<ConfirmWindowHandlerViewModel>();
            }

            ObservableCollection<ConfirmWindowHandlerViewModel> viewModels = new ObservableCollection<ConfirmWindowHandlerViewModel>();

            foreach (ConfirmWindowHandlerPresentationModelLink link in links)
            {
                ConfirmWindowHandlerViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Null or empty input yields null, and disposed elements add null because their Link was
        /// cleared.
        /// </summary>
        public static ObservableCollection<ConfirmWindowHandlerPresentationModelLink> LinksFrom(ObservableCollection<ConfirmWindowHandlerViewModel> viewModels)
        {
            if (null == viewModels || 0 == viewModels.Count)
            {
                return null;
            }

            ObservableCollection<ConfirmWindowHandlerPresentationModelLink> links = new ObservableCollection<ConfirmWindowHandlerPresentationModelLink>();

            foreach (ConfirmWindowHandlerViewModel viewModel in viewModels)
            {
                links.Add((ConfirmWindowHandlerPresentationModelLink)viewModel.Link);
            }

            return links;
        }
        #endregion

        #region Callbacks

        /// <summary>
        /// View Model, リンクオブジェクトのコールバック設定を行います。
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers construction, destruction and window-change handlers on the link type.
            ConfirmWindowHandlerPresentationModelLink.InstallConstructedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            ConfirmWindowHandlerPresentationModelLink.InstallDestructingDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            ConfirmWindowHandlerPresentationModelLink.InstallConfirmWindowChangedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(ConfirmWindowChangedCallback));
        }

        private static void ConstructedCallback(System.IntPtr data)
        {
            // Builds the derived type, so its behavior is created too, and keeps a self-reference
            // until destruction.
            var viewModel = new ConfirmWindowHandlerViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            var viewModel = (ConfirmWindowHandlerViewModelBase)ViewModelFrom(data);
            if(viewModel != null)
            {
                // The self-reference is cleared before Dispose frees the handle used for this
                // lookup.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void ConfirmWindowChangedCallback(System.IntPtr data)
        {
            var viewModel = (ConfirmWindowHandlerViewModelBase)ViewModelFrom(data);
            if(viewModel != null)
            {
                // Re-resolves the window view model from the link's current window and calls
                // ConfirmWindowChanged directly, so the value is not written back to the link.
                viewModel.ConfirmWindowChanged(TORVOVIK.ViewModel.Windows.ConfirmWindowViewModelBase.ViewModelFrom(((ConfirmWindowHandlerPresentationModelLink)(viewModel.Link)).ConfirmWindow));
            }
        }
        #endregion
    }
}
