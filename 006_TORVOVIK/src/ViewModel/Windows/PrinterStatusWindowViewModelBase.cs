/*
 * Mirrors the state of a printer-status presentation model in a bindable view model: the target
 * printer, whether details are being fetched, and a progress pair. The constructor wraps the
 * handle in a link, registers callback data that maps back to this instance, and seeds its fields
 * from the link. Static callbacks registered by InstallDelegates receive that callback data. They
 * find the view model and copy the link's new value into the matching field, raising
 * PropertyChanged. Changes flow the other way only through the IsGettingDetails setter and the two
 * commands. ConstructedCallback and DestructingCallback create and dispose instances as the
 * presentation model is built and torn down.
 */
using System;
using System.Collections.ObjectModel;
using TORVOVIK.ViewModel;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    // <summary>
    // Windowクラス
    // </summary>
    public abstract class PrinterStatusWindowViewModelBase : WindowViewModel
    {
        #region フィールド /////////////////////////////////
        private Boolean isDisposed_ = false;                                    // 既に破棄されたかどうかを示すフラグ

        /// <summary>
        /// These fields cache the link's values. Only Initialize and the *Changed methods write
        /// them.
        /// </summary>
        private PrinterInfoViewModel targetPrinterInfo_;
        private Boolean isGettingDetails_;
        private Byte maxProgressValue_;
        private Byte currentProgressValue_;

        #endregion /////// フィールド ///////


        #region プロパティ /////////////////////////////////
        public PrinterInfoViewModel TargetPrinterInfo
        {
            get { return targetPrinterInfo_; }
        }
        /// <summary>
        /// This stores the value and notifies bindings without writing to the link. The link-side
        /// change callback uses it to reflect a value that already changed there.
        /// </summary>
        public void TargetPrinterInfoChanged(PrinterInfoViewModel targetPrinterInfo)
        {
            targetPrinterInfo_ = targetPrinterInfo;
            RaisePropertyChanged("TargetPrinterInfo");
        }

        /// <summary>
        /// The setter does nothing when the value is unchanged. Otherwise it updates the cached
        /// field and notifies through IsGettingDetailsChanged, then pushes the value to the link if
        /// Link has the expected type.
        /// </summary>
        public Boolean IsGettingDetails
        {
            get { return isGettingDetails_; }
            set
            {
                if (!Object.Equals(isGettingDetails_, value))
                {
                    IsGettingDetailsChanged(value);
                    var link = Link as PrinterStatusWindowPresentationModelLink;
                    if (link != null)
                        link.IsGettingDetails = value;    // 自動生成
                }
            }
        }
        /// <summary>
        /// Unlike the setter, this has no equality check, so PropertyChanged is raised on every
        /// call. Because it is virtual, derived classes can react to changes coming from either
        /// direction.
        /// </summary>
        public virtual void IsGettingDetailsChanged(Boolean isGettingDetails)
        {
            isGettingDetails_ = isGettingDetails;
            RaisePropertyChanged("IsGettingDetails");
        }

        /// <summary>
        /// The progress values are Bytes, so both lie between 0 and 255.
        /// </summary>
        public Byte MaxProgressValue
        {
            get { return maxProgressValue_; }
        }
        public void MaxProgressValueChanged(Byte maxProgressValue)
        {
            maxProgressValue_ = maxProgressValue;
            RaisePropertyChanged("MaxProgressValue");
        }

        public Byte CurrentProgressValue
        {
            get { return currentProgressValue_; }
        }
        public void CurrentProgressValueChanged(Byte currentProgressValue)
        {
            currentProgressValue_ = currentProgressValue;
            RaisePropertyChanged("CurrentProgressValue");
        }
        #endregion ////// プロパティ ///////


        #region コマンド ///////////////////////////////////
        /// <summary>
        /// The command is created lazily on first access. Dispose disposes it and clears the field,
        /// so a later access would create a new one.
        /// </summary>
        private RelayCommand getPrinterDetailsCommand_;
        public RelayCommand GetPrinterDetailsCommand
        {
            get { return getPrinterDetailsCommand_ ?? (getPrinterDetailsCommand_ = new RelayCommand(GetPrinterDetailsExecute)); }
        }
        /// <summary>
        /// The null-conditional call makes this a no-op when Link is null or of another type, as
        /// after Dispose.
        /// </summary>
        protected void GetPrinterDetailsExecute(Object param)
        {
            (Link as PrinterStatusWindowPresentationModelLink)?.GetPrinterDetails();    // 自動生成
        }

        private RelayCommand stopGetPrinterDetailsCommand_;
        public RelayCommand StopGetPrinterDetailsCommand
        {
            get { return stopGetPrinterDetailsCommand_ ?? (stopGetPrinterDetailsCommand_ = new RelayCommand(StopGetPrinterDetailsExecute)); }
        }
        protected void StopGetPrinterDetailsExecute(Object param)
        {
            (Link as PrinterStatusWindowPresentationModelLink)?.StopGetPrinterDetails();    // 自動生成
        }
        #endregion /////// コマンド ///////


        #region 構築/削除 /////////////////////////////////
        public PrinterStatusWindowViewModelBase(IntPtr presentationModel)
        {
            var link = new PrinterStatusWindowPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// Link is assigned before AllocCallbackData so the callback data can tie this instance to
        /// its link. The initial values are then copied straight into the fields, without raising
        /// PropertyChanged.
        /// </summary>
        private void Initialize(PrinterStatusWindowPresentationModelLink link)
        {
            this.Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            this.targetPrinterInfo_ = PrinterInfoViewModel.ViewModelFrom(link.TargetPrinterInfo);
            this.isGettingDetails_ = link.IsGettingDetails;
            this.maxProgressValue_ = link.MaxProgressValue;
            this.currentProgressValue_ = link.CurrentProgressValue;

            #region 自動生成
            #endregion
        }

        /// <summary>
        /// Managed references and commands are released only when disposing is true.
        /// FreeCallbackData runs in both cases. The flag makes a second call skip all of this, but
        /// base.Dispose is still called every time.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    targetPrinterInfo_ = null;

                    if (getPrinterDetailsCommand_ != null)
                    {
                        getPrinterDetailsCommand_.Dispose();
                        getPrinterDetailsCommand_ = null;
                    }
                    if (stopGetPrinterDetailsCommand_ != null)
                    {
                        stopGetPrinterDetailsCommand_.Dispose();
                        stopGetPrinterDetailsCommand_ = null;
                    }

                    selfPointer_ = null;
                    Link = null;
                }

                FreeCallbackData();
                isDisposed_ = true;
            }

            // 基底クラスの破棄処理
            // ・Mediatorに登録されたコールバクは、基底クラスで削除・処理を行う。
            // ・Mediatorへの登録の削除（取消）方法は単純な RemoveCallback() しかないので
            //    　delegate を引数に持つ RemoveCallback() を呼ぶべき派生クラスのインスタンスへの参照を
            //      　持つ基底クラスも破棄処理を呼ぶ必要がある。
            base.Dispose(disposing);
        }
        #endregion ////// 構築/削除 ///////


        #region 派生/補助 /////////////////////////////////
        /// <summary>
        /// A null link yields null. Otherwise the view model is found through the callback data
        /// stored on the link.
        /// </summary>
        public static PrinterStatusWindowViewModel ViewModelFrom(PrinterStatusWindowPresentationModelLink link)
        {
            if (link == null)
                return null;

            return (PrinterStatusWindowViewModel)PrinterStatusWindowViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// A null or empty input gives a new empty collection. Links whose view model cannot be
        /// resolved are skipped, so three links with one unresolved give two view models.
        /// </summary>
        public static ObservableCollection<PrinterStatusWindowViewModel> ViewModelsFrom(ObservableCollection<PrinterStatusWindowPresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
                return new ObservableCollection<PrinterStatusWindowViewModel>();

            ObservableCollection<PrinterStatusWindowViewModel> viewModels = new ObservableCollection<PrinterStatusWindowViewModel>();
            foreach (PrinterStatusWindowPresentationModelLink link in links)
            {
                var viewModel = (PrinterStatusWindowViewModel)PrinterStatusWindowViewModel.ViewModelFrom(link);
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }
            return viewModels;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, a null or empty input returns null rather than an empty
        /// collection. Each Link is cast directly to the link type.
        /// </summary>
        public static ObservableCollection<PrinterStatusWindowPresentationModelLink> LinksFrom(ObservableCollection<PrinterStatusWindowViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<PrinterStatusWindowPresentationModelLink> links = new ObservableCollection<PrinterStatusWindowPresentationModelLink>();
            foreach (var viewModel in viewModels)
                links.Add((PrinterStatusWindowPresentationModelLink)viewModel.Link);
            return links;
        }

        /// <summary>
        /// This registers the six static callbacks that the presentation-model side invokes with
        /// the callback data of the affected instance.
        /// </summary>
        static public void InstallDelegates()
        {
            PrinterStatusWindowPresentationModelLink.InstallConstructedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            PrinterStatusWindowPresentationModelLink.InstallDestructingDelegate(new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            PrinterStatusWindowPresentationModelLink.InstallTargetPrinterInfoChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(TargetPrinterInfoChangedCallback));
            PrinterStatusWindowPresentationModelLink.InstallIsGettingDetailsChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsGettingDetailsChangedCallback));
            PrinterStatusWindowPresentationModelLink.InstallMaxProgressValueChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(MaxProgressValueChangedCallback));
            PrinterStatusWindowPresentationModelLink.InstallCurrentProgressValueChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CurrentProgressValueChangedCallback));
            #region 自動生成
            #endregion
        }
        /// <summary>
        /// The new view model is not kept in any variable here. It is found later through the
        /// callback data that its constructor registers.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            var viewModel = new PrinterStatusWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false;    // ガ－ベジコレクト対象にしない(Newとの併用不可)
        }
        /// <summary>
        /// Unresolved data is ignored. Garbage collection is re-enabled before Dispose, reversing
        /// what ConstructedCallback set.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            PrinterStatusWindowViewModelBase viewModel;
            viewModel = (PrinterStatusWindowViewModelBase)PrinterStatusWindowViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true; // ガ－ベジコレクトの対象にできるようにしておくこと
                viewModel.Dispose();
            }
        }
        /// <summary>
        /// Each property callback follows the same pattern: resolve the view model from the data,
        /// read the new value from its link, and pass it to the matching *Changed method. In this
        /// class those methods do not write back to the link.
        /// </summary>
        static void TargetPrinterInfoChangedCallback(IntPtr data)
        {
            PrinterStatusWindowViewModelBase viewModel;
            viewModel = (PrinterStatusWindowViewModelBase)PrinterStatusWindowViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (viewModel.Link as PrinterStatusWindowPresentationModelLink);
                viewModel.TargetPrinterInfoChanged(PrinterInfoViewModel.ViewModelFrom(link.TargetPrinterInfo));    // プロパティ
            }
        }
        static void IsGettingDetailsChangedCallback(IntPtr data)
        {
            PrinterStatusWindowViewModelBase viewModel;
            viewModel = (PrinterStatusWindowViewModelBase)PrinterStatusWindowViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (viewModel.Link as PrinterStatusWindowPresentationModelLink);
                viewModel.IsGettingDetailsChanged(link.IsGettingDetails);    // プロパティ
            }
        }
        static void MaxProgressValueChangedCallback(IntPtr data)
        {
            PrinterStatusWindowViewModelBase viewModel;
            viewModel = (PrinterStatusWindowViewModelBase)PrinterStatusWindowViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (viewModel.Link as PrinterStatusWindowPresentationModelLink);
                viewModel.MaxProgressValueChanged(link.MaxProgressValue);    // プロパティ
            }
        }
        static void CurrentProgressValueChangedCallback(IntPtr data)
        {
            PrinterStatusWindowViewModelBase viewModel;
            viewModel = (PrinterStatusWindowViewModelBase)PrinterStatusWindowViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                var link = (viewModel.Link as PrinterStatusWindowPresentationModelLink);
                viewModel.CurrentProgressValueChanged(link.CurrentProgressValue);    // プロパティ
            }
        }
        #endregion ////// 派生/補助 ///////

    }
}
