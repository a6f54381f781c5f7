/*
 * Exposes a print-confirmation dialog's state to the view by mirroring a presentation model that
 * is reached through a PrintConfirmWindowPresentationModelLink built around a native pointer.
 * Construction wraps the pointer, registers this object as the link's callback data, and copies
 * the info list, both warning messages and the hide flag into fields. Afterwards values flow in
 * two directions. The static callbacks installed by InstallDelegates resolve the view model from a
 * pointer and pull the new value from the link through the ...Changed methods. The
 * IsNotShowPrintConfirmWindow setter and the two commands push changes and actions back into the
 * link.
 */
using TORVOVIK.View.Interactions.Commands;
using TORVOVIK.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel.Windows
{
    // クラス名		:PrintConfirmWindowViewModelBase
    // クラス概要	:印刷確認ウィンドウの通知/要求のやり取り
    public abstract class PrintConfirmWindowViewModelBase : WindowViewModel
    {
        #region 各インスタンス変数定義

        /// <summary>
        /// Guards Dispose so the commands and callback data are released only once, even if Dispose
        /// runs again; the derived class keeps a separate flag of its own.
        /// </summary>
        private bool isDisposed_;                                                   // 破棄フラグ

        /// <summary>
        /// Starts as the list read from the link in Initialize. PrintInfoItemsChanged replaces it
        /// as a whole; this class never edits its items.
        /// </summary>
        private ObservableCollection<string> printInfoItems_;                       // 印刷内容リスト
        private string rollPaperWarningMessage_;                                    // ロール紙色警告メッセージ
        private string crpWarningMessage_;                                          // カバーレイフィルム警告メッセージ
        /// <summary>
        /// true means the dialog is to stay hidden. This is the only value in this class that the
        /// view can write back to the link.
        /// </summary>
        private bool isNotShowPrintConfirmWindow_;                                  // 本警告ウィンドウを次回のホーム画面起動時まで表示するか否か
        private RelayCommand okCommand_;                                            // OK
        private RelayCommand cancelCommand_;                                        // キャンセル

        #endregion 各インスタンス変数定義

        #region プロパティ

        /// <summary>
		/// ThePrintInfoItemsプロパティ
		/// </summary>
        public ObservableCollection<string> PrintInfoItems
        {
            get { return printInfoItems_; }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="printInfoItems">PresentationModelの値</param>
        public void PrintInfoItemsChanged(ObservableCollection<string> printInfoItems)
        {
            // The collection reference is swapped rather than edited, so the view is told through
            // one PropertyChanged for PrintInfoItems instead of collection events.
            printInfoItems_ = printInfoItems;
            RaisePropertyChanged("PrintInfoItems");
        }

        /// <summary>
		/// TheRollPaperWarningMessageプロパティ
		/// </summary>
        public string RollPaperWarningMessage
        {
            get { return rollPaperWarningMessage_; }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="rollPaperWarningMessage">PresentationModelの値</param>
        public void RollPaperWarningMessageChanged(string rollPaperWarningMessage)
        {
            // Only the field is updated and the view notified; nothing is written to the link, so
            // this is the path for values coming from the presentation model.
            rollPaperWarningMessage_ = rollPaperWarningMessage;
            RaisePropertyChanged("RollPaperWarningMessage");
        }

        /// <summary>
		/// TheCrpWarningMessageプロパティ
		/// </summary>
        public string CrpWarningMessage
        {
            get { return crpWarningMessage_; }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="crpWarningMessage">PresentationModelの値</param>
        public void CrpWarningMessageChanged(string crpWarningMessage)
        {
            crpWarningMessage_ = crpWarningMessage;
            RaisePropertyChanged("CrpWarningMessage");
        }

        /// <summary>
		/// TheIsNotShowPrintConfirmWindowプロパティ
        /// 隠す　true
        /// 隠さない false
		/// </summary>
        public bool IsNotShowPrintConfirmWindow
        {
            get
            {
                return isNotShowPrintConfirmWindow_;
            }
            set
            {
                // Writing the current value again, e.g. true over true, stops here: no
                // PropertyChanged is raised and nothing is written to the link.
                if (!object.Equals(isNotShowPrintConfirmWindow_, value))
                {
                    // The field and view are updated first, then the link. When Link is null, as
                    // after a disposing Dispose, the change stays local.
                    IsNotShowPrintConfirmWindowChanged(value);

                    GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IsNotShowPrintConfirmWindow = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="isNotShowPrintConfirmWindow">PresentationModelの値</param>
        public void IsNotShowPrintConfirmWindowChanged(bool isNotShowPrintConfirmWindow)
        {
            isNotShowPrintConfirmWindow_ = isNotShowPrintConfirmWindow;
            RaisePropertyChanged("IsNotShowPrintConfirmWindow");
        }

        #endregion プロパティ

        #region コマンド

        /// <summary>
        /// 出力要求のコマンド
        /// </summary>
        public RelayCommand OkCommand
        {
            // Created on first access and cached, so every binding gets the same instance until
            // Dispose disposes and clears it.
            get { return okCommand_ ?? (okCommand_ = new RelayCommand(OkExecute)); }
        }

        /// <summary>
        /// 出力要求処理
        /// </summary>
        protected void OkExecute(object param)
        {
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink link;
            link = (GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.Ok();
            }
        }

        /// <summary>
        /// ウィンドウを閉じるのコマンド
        /// </summary>
        public RelayCommand CancelCommand
        {
            get { return cancelCommand_ ?? (cancelCommand_ = new RelayCommand(CancelExecute)); }
        }

        /// <summary>
        /// ウィンドウを閉じる処理
        /// </summary>
        protected void CancelExecute(object param)
        {
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink link;
            link = (GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.Cancel();
            }
        }

        #endregion コマンド

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// Each construction wraps the pointer in a new link and leaves all setup to Initialize.
        /// </summary>
        public PrintConfirmWindowViewModelBase(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink link;
            link = new GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink(presentationModel);

            Initialize(link);
        }

        private void Initialize(GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink link)
        {
            // Link must be set before AllocCallbackData, which receives both this and the link.
            // The stored CallbackData is what ViewModelFrom and every static callback later
            // resolve back to this instance.
            this.Link = link;

            link.CallbackData = AllocCallbackData(this, link);
            // Initial values go straight into the fields, so unlike the ...Changed methods no
            // PropertyChanged is raised for them.
            this.printInfoItems_ = link.PrintInfoItems;
            this.rollPaperWarningMessage_ = link.RollPaperWarningMessage;
            this.crpWarningMessage_ = link.CrpWarningMessage;
            this.isNotShowPrintConfirmWindow_ = link.IsNotShowPrintConfirmWindow;
        }

        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed_)
            {
                // The commands and the Link reference are released only on the disposing path,
                // while FreeCallbackData below runs on both paths.
                if (disposing)
                {
                    #region 各コマンドの解放処理

                    if (okCommand_ != null)
                    {
                        okCommand_.Dispose();
                        this.okCommand_ = null;
                    }
                    if (cancelCommand_ != null)
                    {
                        cancelCommand_.Dispose();
                        this.cancelCommand_ = null;
                    }

                    #endregion
                    this.selfPointer_ = null;
                    this.Link = null;
                }
                // Runs whether or not disposing is true, and only once because isDisposed_ is set
                // right after.
                FreeCallbackData();
                this.isDisposed_ = true;
            }

            // Called on every Dispose call, repeated ones included.
            base.Dispose(disposing);
        }

        #endregion コンストラクタ/デストラクタ

        #region 関連情報の取得

        /// <summary>
        /// A null link gives null. Otherwise the object registered as the link's callback data is
        /// looked up and cast to the concrete PrintConfirmWindowViewModel; that explicit cast
        /// throws InvalidCastException if another type was registered.
        /// </summary>
        public static PrintConfirmWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }
            return ((PrintConfirmWindowViewModel)(ObjectViewModel.ViewModelFrom(link.CallbackData)));
        }

        /// <summary>
        /// Always returns a collection, and null or empty input gives a new empty one. Links whose
        /// lookup yields null are skipped, so three links with one unresolved give two view models.
        /// </summary>
        public static ObservableCollection<PrintConfirmWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink> links)
        {
            if (links == default(ObservableCollection<GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink>) || links.Count == 0)
            {
                return new ObservableCollection<PrintConfirmWindowViewModel>();
            }
            ObservableCollection<PrintConfirmWindowViewModel> viewModels;
            viewModels = new ObservableCollection<PrintConfirmWindowViewModel>();

            foreach (var link in links)
            {
                PrintConfirmWindowViewModel viewModel;
                viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }

            return viewModels;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, this returns null rather than an empty collection for null or
        /// empty input. Each view model's Link is added as is, so a view model whose Link was
        /// cleared by Dispose contributes a null entry.
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink> LinksFrom(ObservableCollection<PrintConfirmWindowViewModel> viewModels)
        {
            if (viewModels == default(ObservableCollection<PrintConfirmWindowViewModel>) || viewModels.Count == 0)
            {
                return default(ObservableCollection<GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink>);
            }
            ObservableCollection<GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink> links;
            links = new ObservableCollection<GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink>();

            foreach (var viewModel in viewModels)
            {
                links.Add((GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        #endregion 関連情報の取得

        #region アプリケーションからの値の変更要求・通知の応答

        /// <summary>
        /// Registers the static handlers with the link type. Until this runs, the presentation side
        /// has nothing through which to create view models or report changes.
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink.InstallPrintInfoItemsChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(PrintInfoItemsChangedCallback));
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink.InstallRollPaperWarningMessageChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(RollPaperWarningMessageChangedCallback));
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink.InstallCrpWarningMessageChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(CrpWarningMessageChangedCallback));
            GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink.InstallIsNotShowPrintConfirmWindowChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsNotShowPrintConfirmWindowChangedCallback));
        }

        private static void ConstructedCallback(
            System.IntPtr data)
        {
            PrintConfirmWindowViewModel viewModel;
            // The new instance is not stored here. The other callbacks reach it later through
            // ObjectViewModel.ViewModelFrom with their data pointer, relying on the callback data
            // set in Initialize.
            viewModel = new PrintConfirmWindowViewModel(data);
            // View(UI操作)に関係しないものはW_CallbackData/W_Linkを保持させない
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(
            System.IntPtr data)
        {
            PrintConfirmWindowViewModelBase viewModel;
            viewModel = (PrintConfirmWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                // Reverses the false set in ConstructedCallback just before Dispose. A pointer
                // with no registered view model is ignored.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Each change callback carries only the pointer. The view model is looked up, the new
        /// value is read from its Link, and the matching ...Changed method updates the field and
        /// notifies the view without writing back to the link.
        /// </summary>
        private static void PrintInfoItemsChangedCallback(
            System.IntPtr data)
        {
            PrintConfirmWindowViewModelBase viewModel;
            viewModel = (PrintConfirmWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                var p = (GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)viewModel.Link;
                viewModel.PrintInfoItemsChanged(p.PrintInfoItems);
            }
        }

        private static void RollPaperWarningMessageChangedCallback(
            System.IntPtr data)
        {
            PrintConfirmWindowViewModelBase viewModel;
            viewModel = (PrintConfirmWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.RollPaperWarningMessageChanged(((GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)(viewModel.Link)).RollPaperWarningMessage);
            }
        }

        private static void CrpWarningMessageChangedCallback(
            System.IntPtr data)
        {
            PrintConfirmWindowViewModelBase viewModel;
            viewModel = (PrintConfirmWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.CrpWarningMessageChanged(((GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)(viewModel.Link)).CrpWarningMessage);
            }
        }

        private static void IsNotShowPrintConfirmWindowChangedCallback(
            System.IntPtr data)
        {
            PrintConfirmWindowViewModelBase viewModel;
            viewModel = (PrintConfirmWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IsNotShowPrintConfirmWindowChanged(((GALNENIA.ViewModel.Windows.PrintConfirmWindowPresentationModelLink)(viewModel.Link)).IsNotShowPrintConfirmWindow);
            }
        }

        #endregion アプリケーションからの値の変更要求・通知の応答
    }
}
