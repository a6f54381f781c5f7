/*
 * Backs the printer IP entry dialog by mirroring a presentation model reached through a
 * PrinterIPInputWindowPresentationModelLink built from a native pointer. Construction wraps the
 * pointer, registers this object as callback data, and copies the selection flags, the four IPv4
 * parts, the IPv6 text and the suitability flag into fields. View edits go through the setters,
 * which update the field, notify and write to the link. Presentation-side changes arrive through
 * the static callbacks installed by InstallDelegates, which only update and notify. The commands
 * forward to the link, and Dispose releases commands and callback data.
 */
using TORVOVIK.View.Interactions.Commands;
using TORVOVIK.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel.Windows
{
    // クラス名     :PrinterIPInputWindowViewModelBase
    // クラス概要	:プリンタIP入力ウィンドウのモデルクラス
    public abstract class PrinterIPInputWindowViewModelBase : WindowViewModel
    {
        #region 各インスタンス変数定義

        /// <summary>
        /// Makes Dispose release commands and callback data only once. This flag is separate from
        /// the one in the derived class.
        /// </summary>
        private bool isDisposed_;                                   // 破棄フラグ

        /// <summary>
        /// Both selection flags are stored and forwarded independently; nothing in this class keeps
        /// them mutually exclusive.
        /// </summary>
        private bool isIpV4Address_;                                // IpV4アドレス使用フラグ
        private bool isIpV6Address_;                                // IpV6アドレス使用フラグ
        /// <summary>
        /// The four IPv4 parts are separate ints that are stored and forwarded unchanged, with no
        /// range applied here. A dotted value a.b.c.d is held as a, b, c, d in this order.
        /// </summary>
        private int ipV4AddressFirst_;                              // IpV4 IP地址 最初
        private int ipV4AddressSecond_;                             // IpV4 IP地址 2番目
        private int ipV4AddressThird_;                              // IpV4 IP地址 3番目
        private int ipV4AddressFourth_;                             // IpV4 IP地址 4番目
        /// <summary>
        /// Kept as free text and may be null; object.Equals in the setter treats two nulls as
        /// equal.
        /// </summary>
        private string ipV6Address_;                                // IpV6 IP地址
        /// <summary>
        /// Read from the link and settable from the view like the other values. This class never
        /// derives it from the address fields.
        /// </summary>
        private bool isSuitableIP_;                                 // 適用IPフラグ
        /// <summary>
        /// Both commands are created on first access and disposed in Dispose.
        /// </summary>
        private RelayCommand cancelIPCommand_;                      // IP入力キャンセル
        private RelayCommand registerIPCommand_;                    // IP入力登録

        #endregion 各インスタンス変数定義

        #region プロパティ

        /// <summary>
		/// TheIsIpV4Addressプロパティ
		/// </summary>
        public bool IsIpV4Address
        {
            get
            {
                return isIpV4Address_;
            }
            set
            {
                // object.Equals boxes both bools and compares their values. Only when they differ
                // is the field updated, PropertyChanged raised and the link written.
                if (!object.Equals(isIpV4Address_, value))
                {
                    // The local update comes before the link write, so the view shows the new
                    // value even when Link is null, as it is after a disposing Dispose.
                    IsIpV4AddressChanged(value);

                    GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IsIpV4Address = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="isIpV4Address">PresentationModelの値</param>
        public void IsIpV4AddressChanged(bool isIpV4Address)
        {
            // Called both by the setter and by IsIpV4AddressChangedCallback. It never writes to
            // the link, so a value that came from the presentation model is not sent back.
            isIpV4Address_ = isIpV4Address;
            RaisePropertyChanged("IsIpV4Address");
        }

        /// <summary>
		/// TheIsIpV6Addressプロパティ
		/// </summary>
        public bool IsIpV6Address
        {
            get
            {
                return isIpV6Address_;
            }
            set
            {
                // Same pattern as IsIpV4Address; setting this flag does not change IsIpV4Address.
                if (!object.Equals(isIpV6Address_, value))
                {
                    IsIpV6AddressChanged(value);

                    GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IsIpV6Address = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="isIpV6Address">PresentationModelの値</param>
        public void IsIpV6AddressChanged(bool isIpV6Address)
        {
            isIpV6Address_ = isIpV6Address;
            RaisePropertyChanged("IsIpV6Address");
        }

        /// <summary>
		/// TheIpV4AddressFirstプロパティ
		/// </summary>
        public int IpV4AddressFirst
        {
            get
            {
                return ipV4AddressFirst_;
            }
            set
            {
                // Example: the view sets 10 while the field holds 192. The field becomes 10,
                // IpV4AddressFirst is notified and link.IpV4AddressFirst is set to 10; setting 10
                // again then does nothing.
                if (!object.Equals(ipV4AddressFirst_, value))
                {
                    IpV4AddressFirstChanged(value);

                    GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IpV4AddressFirst = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="ipV4AddressFirst">PresentationModelの値</param>
        public void IpV4AddressFirstChanged(int ipV4AddressFirst)
        {
            ipV4AddressFirst_ = ipV4AddressFirst;
            RaisePropertyChanged("IpV4AddressFirst");
        }

        /// <summary>
		/// TheIpV4AddressSecondプロパティ
		/// </summary>
        public int IpV4AddressSecond
        {
            get
            {
                return ipV4AddressSecond_;
            }
            set
            {
                // Each of the four parts is sent to the link on its own, so the link sees one
                // write per changed part rather than a whole address.
                if (!object.Equals(ipV4AddressSecond_, value))
                {
                    IpV4AddressSecondChanged(value);

                    GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IpV4AddressSecond = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="ipV4AddressSecond">PresentationModelの値</param>
        public void IpV4AddressSecondChanged(int ipV4AddressSecond)
        {
            ipV4AddressSecond_ = ipV4AddressSecond;
            RaisePropertyChanged("IpV4AddressSecond");
        }

        /// <summary>
		/// TheIpV4AddressThirdプロパティ
		/// </summary>
        public int IpV4AddressThird
        {
            get
            {
                return ipV4AddressThird_;
            }
            set
            {
                if (!object.Equals(ipV4AddressThird_, value))
                {
                    IpV4AddressThirdChanged(value);

                    GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IpV4AddressThird = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="ipV4AddressThird">PresentationModelの値</param>
        public void IpV4AddressThirdChanged(int ipV4AddressThird)
        {
            ipV4AddressThird_ = ipV4AddressThird;
            RaisePropertyChanged("IpV4AddressThird");
        }

        /// <summary>
		/// TheIpV4AddressFourthプロパティ
		/// </summary>
        public int IpV4AddressFourth
        {
            get
            {
                return ipV4AddressFourth_;
            }
            set
            {
                if (!object.Equals(ipV4AddressFourth_, value))
                {
                    IpV4AddressFourthChanged(value);

                    GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IpV4AddressFourth = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="ipV4AddressFourth">PresentationModelの値</param>
        public void IpV4AddressFourthChanged(int ipV4AddressFourth)
        {
            ipV4AddressFourth_ = ipV4AddressFourth;
            RaisePropertyChanged("IpV4AddressFourth");
        }

        /// <summary>
		/// TheIpV6Addressプロパティ
		/// </summary>
        public string IpV6Address
        {
            get
            {
                return ipV6Address_;
            }
            set
            {
                // For strings, object.Equals compares the text, so retyping the same address never
                // reaches the link, while a change from null to an empty string does.
                if (!object.Equals(ipV6Address_, value))
                {
                    IpV6AddressChanged(value);

                    GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IpV6Address = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="ipV6Address">PresentationModelの値</param>
        public void IpV6AddressChanged(string ipV6Address)
        {
            ipV6Address_ = ipV6Address;
            RaisePropertyChanged("IpV6Address");
        }

        /// <summary>
		/// TheIsSuitableIPプロパティ
		/// </summary>
        public bool IsSuitableIP
        {
            get
            {
                return isSuitableIP_;
            }
            set
            {
                // Writing IsSuitableIP from the view also pushes it to the link, so both the view
                // and the presentation model can change it.
                if (!object.Equals(isSuitableIP_, value))
                {
                    IsSuitableIPChanged(value);

                    GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
                    link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.IsSuitableIP = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setterメソッド
        /// <param name="isSuitableIP">PresentationModelの値</param>
        public void IsSuitableIPChanged(bool isSuitableIP)
        {
            isSuitableIP_ = isSuitableIP;
            RaisePropertyChanged("IsSuitableIP");
        }

        #endregion プロパティ

        #region コマンド

        /// <summary>
        /// キャンセルのコマンド
        /// </summary>
        public RelayCommand CancelIPCommand
        {
            get { return cancelIPCommand_ ?? (cancelIPCommand_ = new RelayCommand(CancelIPExecute)); }
        }

        /// <summary>
        /// キャンセル処理
        /// </summary>
        protected void CancelIPExecute(object param)
        {
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
            link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.CancelIP();
            }
        }

        /// <summary>
        /// 登録のコマンド
        /// </summary>
        public RelayCommand RegisterIPCommand
        {
            get { return registerIPCommand_ ?? (registerIPCommand_ = new RelayCommand(RegisterIPExecute)); }
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        protected void RegisterIPExecute(object param)
        {
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
            link = (GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.RegisterIP();
            }
        }

        #endregion コマンド

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// Each construction wraps the pointer in a new link, and the derived class passes its
        /// pointer straight here.
        /// </summary>
        public PrinterIPInputWindowViewModelBase(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link;
            link = new GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink(presentationModel);

            Initialize(link);
        }

        private void Initialize(GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link)
        {
            // Link is assigned before AllocCallbackData receives this and the link. The resulting
            // CallbackData is what ViewModelFrom and the static callbacks use to find this
            // instance.
            this.Link = link;

            link.CallbackData = AllocCallbackData(this, link);
            // Initial values go straight into the fields, so no PropertyChanged is raised for
            // them.
            this.isIpV4Address_ = link.IsIpV4Address;
            this.isIpV6Address_ = link.IsIpV6Address;
            this.ipV4AddressFirst_ = link.IpV4AddressFirst;
            this.ipV4AddressSecond_ = link.IpV4AddressSecond;
            this.ipV4AddressThird_ = link.IpV4AddressThird;
            this.ipV4AddressFourth_ = link.IpV4AddressFourth;
            this.ipV6Address_ = link.IpV6Address;
            this.isSuitableIP_ = link.IsSuitableIP;
        }

        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed_)
            {
                // Commands and the Link reference are cleared only when disposing is true. After
                // that, setters and commands stop reaching the link because they check it for
                // null.
                if (disposing)
                {
                    #region 各コマンドの解放処理

                    if (cancelIPCommand_ != null)
                    {
                        cancelIPCommand_.Dispose();
                        this.cancelIPCommand_ = null;
                    }
                    if (registerIPCommand_ != null)
                    {
                        registerIPCommand_.Dispose();
                        this.registerIPCommand_ = null;
                    }

                    #endregion
                    this.selfPointer_ = null;
                    this.Link = null;
                }
                // Released on both the disposing and the non-disposing path, at most once because
                // of isDisposed_.
                FreeCallbackData();
                this.isDisposed_ = true;
            }

            // Runs on every call, repeated ones included.
            base.Dispose(disposing);
        }

        #endregion コンストラクタ/デストラクタ

        #region 関連情報の取得

        /// <summary>
        /// A null link gives null. Otherwise the registered callback data is looked up and cast to
        /// the concrete PrinterIPInputWindowViewModel, an explicit cast that throws if another type
        /// was registered.
        /// </summary>
        public static PrinterIPInputWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }
            return ((PrinterIPInputWindowViewModel)(ObjectViewModel.ViewModelFrom(link.CallbackData)));
        }

        /// <summary>
        /// Never returns null: null or empty input gives a new empty collection. Links that resolve
        /// to no view model are dropped, so the result can be shorter than the input.
        /// </summary>
        public static ObservableCollection<PrinterIPInputWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink> links)
        {
            if (links == default(ObservableCollection<GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink>) || links.Count == 0)
            {
                return new ObservableCollection<PrinterIPInputWindowViewModel>();
            }
            ObservableCollection<PrinterIPInputWindowViewModel> viewModels;
            viewModels = new ObservableCollection<PrinterIPInputWindowViewModel>();

            foreach (var link in links)
            {
                PrinterIPInputWindowViewModel viewModel;
                viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }

            return viewModels;
        }

        /// <summary>
        /// Returns null, not an empty collection, for null or empty input. Otherwise it gives one
        /// entry per view model in order, with null for any view model whose Link has been cleared.
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink> LinksFrom(ObservableCollection<PrinterIPInputWindowViewModel> viewModels)
        {
            if (viewModels == default(ObservableCollection<PrinterIPInputWindowViewModel>) || viewModels.Count == 0)
            {
                return default(ObservableCollection<GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink>);
            }
            ObservableCollection<GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink> links;
            links = new ObservableCollection<GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink>();

            foreach (var viewModel in viewModels)
            {
                links.Add((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        #endregion 関連情報の取得

        #region アプリケーションからの値の変更要求・通知の応答

        /// <summary>
        /// Must run before the presentation side reports construction or changes, since these
        /// registrations are the only way the static callbacks below get reached.
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallIsIpV4AddressChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsIpV4AddressChangedCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallIsIpV6AddressChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsIpV6AddressChangedCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallIpV4AddressFirstChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IpV4AddressFirstChangedCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallIpV4AddressSecondChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IpV4AddressSecondChangedCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallIpV4AddressThirdChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IpV4AddressThirdChangedCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallIpV4AddressFourthChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IpV4AddressFourthChangedCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallIpV6AddressChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IpV6AddressChangedCallback));
            GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink.InstallIsSuitableIPChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsSuitableIPChangedCallback));
        }

        private static void ConstructedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModel viewModel;
            // The instance is not stored here. Later callbacks find it through
            // ObjectViewModel.ViewModelFrom with their data pointer, relying on the callback data
            // registered in Initialize.
            viewModel = new PrinterIPInputWindowViewModel(data);
            // View(UI操作)に関係しないものはW_CallbackData/W_Linkを保持させない
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                // Reverses the false set in ConstructedCallback just before Dispose. A pointer
                // with no registered view model is ignored.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Each change callback gets only the pointer. It looks up the view model, reads the
        /// current value from its Link, and applies it through the ...Changed method, which
        /// notifies the view without writing back to the link.
        /// </summary>
        private static void IsIpV4AddressChangedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IsIpV4AddressChanged(((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)(viewModel.Link)).IsIpV4Address);
            }
        }

        private static void IsIpV6AddressChangedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IsIpV6AddressChanged(((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)(viewModel.Link)).IsIpV6Address);
            }
        }

        /// <summary>
        /// Each of the four IPv4 parts has its own callback, so a change reported for one part
        /// refreshes only that property.
        /// </summary>
        private static void IpV4AddressFirstChangedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IpV4AddressFirstChanged(((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)(viewModel.Link)).IpV4AddressFirst);
            }
        }

        private static void IpV4AddressSecondChangedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IpV4AddressSecondChanged(((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)(viewModel.Link)).IpV4AddressSecond);
            }
        }

        private static void IpV4AddressThirdChangedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IpV4AddressThirdChanged(((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)(viewModel.Link)).IpV4AddressThird);
            }
        }

        private static void IpV4AddressFourthChangedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IpV4AddressFourthChanged(((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)(viewModel.Link)).IpV4AddressFourth);
            }
        }

        /// <summary>
        /// The IPv6 text is read from the link at callback time, so the view gets whatever the link
        /// holds at that moment.
        /// </summary>
        private static void IpV6AddressChangedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IpV6AddressChanged(((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)(viewModel.Link)).IpV6Address);
            }
        }

        /// <summary>
        /// A suitability change from the presentation side reaches the view only through this
        /// callback, since nothing here recomputes it.
        /// </summary>
        private static void IsSuitableIPChangedCallback(
            System.IntPtr data)
        {
            PrinterIPInputWindowViewModelBase viewModel;
            viewModel = (PrinterIPInputWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null)
            {
                viewModel.IsSuitableIPChanged(((GALNENIA.ViewModel.Windows.PrinterIPInputWindowPresentationModelLink)(viewModel.Link)).IsSuitableIP);
            }
        }

        #endregion アプリケーションからの値の変更要求・通知の応答
    }
}
