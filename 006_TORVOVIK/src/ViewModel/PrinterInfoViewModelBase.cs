/*
 * Keeps a set of printer fields in sync in both directions between an observable view model and a
 * native presentation model reached through a PrinterInfoPresentationModelLink. Writing a property
 * from managed code stores the value, raises PropertyChanged and then pushes the value into the
 * link. The native side drives the other direction through the static callbacks registered by
 * InstallDelegates: each callback finds the view model from its callback data, reads the new value
 * back from the link and calls the matching XxxChanged method. ConstructedCallback builds a
 * PrinterInfoViewModel for each native object, and DestructingCallback lets it be collected and
 * disposes it.
 */
namespace TORVOVIK.ViewModel {
  /// VM を取得、生成できる機能、および引き渡すパラメータを持つ機能を備えた、クラスで実装されることになるビュー モデルの基本クラスです。
  public abstract class PrinterInfoViewModelBase : ObjectViewModel {
    /// <summary>
    /// Dispose() が呼ばれたか。
    /// </summary>
    private bool isDisposed_;


    /// <summary>
    /// プロパティ： 名前
    /// </summary>
    private string name_;

    /// <summary>
    /// プロパティ： 名前
    /// </summary>
    public string Name {
      // Reads only the cached field, so the getter never calls into the link; the cache is
      // refreshed by Initialize, by the setter and by NameChangedCallback.
      get { return name_; }
      set {
        // object.Equals on strings compares contents, so assigning an equal string does nothing:
        // no event and no write to the link. Null and an empty string count as different values.
        if (!object.Equals(name_, value)) {
          NameChanged(value);
          // The local cache is updated and PropertyChanged raised before the link is written. Link
          // is null after Dispose(true), so a write after disposal only changes the cached value.
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.Name = value;
          }
        }
      }
    }

    /// <summary>
    /// 名前 変更通知
    /// </summary>
    ///
    /// <param name="name">
    /// 変更後の値
    /// </param>
    public void NameChanged(string name) {
      // Unlike the setter, this neither compares values nor writes to the link, so the native
      // callback can use it without echoing the value back. It raises PropertyChanged even when
      // the value is unchanged.
      name_ = name;
      RaisePropertyChanged("Name");
    }

    /// <summary>
    /// プロパティ： 表示名
    /// </summary>
    private string displayName_;

    /// <summary>
    /// プロパティ： 表示名
    /// </summary>
    public string DisplayName {
      get { return displayName_; }
      set {
        // Same pattern as Name: update the cache and notify first, then forward the value to the
        // link if one is attached.
        if (!object.Equals(displayName_, value)) {
          DisplayNameChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.DisplayName = value;
          }
        }
      }
    }

    /// <summary>
    /// 表示名 変更通知
    /// </summary>
    ///
    /// <param name="displayName">
    /// 変更後の値
    /// </param>
    public void DisplayNameChanged(string displayName) {
      // Entry point shared by the DisplayName setter and DisplayNameChangedCallback.
      displayName_ = displayName;
      RaisePropertyChanged("DisplayName");
    }

    /// <summary>
    /// プロパティ： 接続名
    /// </summary>
    private string connectionName_;

    /// <summary>
    /// プロパティ： 接続名
    /// </summary>
    public string ConnectionName {
      get { return connectionName_; }
      set {
        // Same compare, notify, then forward sequence, applied to the connection name.
        if (!object.Equals(connectionName_, value)) {
          ConnectionNameChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.ConnectionName = value;
          }
        }
      }
    }

    /// <summary>
    /// 接続名 変更通知
    /// </summary>
    ///
    /// <param name="connectionName">
    /// 変更後の値
    /// </param>
    public void ConnectionNameChanged(string connectionName) {
      // Called from the setter and from ConnectionNameChangedCallback; it always raises
      // PropertyChanged.
      connectionName_ = connectionName;
      RaisePropertyChanged("ConnectionName");
    }

    /// <summary>
    /// プロパティ： ポート名
    /// </summary>
    private string portName_;

    /// <summary>
    /// プロパティ： ポート名
    /// </summary>
    public string PortName {
      get { return portName_; }
      set {
        // Same pattern for the port name; an unchanged value leaves the link untouched.
        if (!object.Equals(portName_, value)) {
          PortNameChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.PortName = value;
          }
        }
      }
    }

    /// <summary>
    /// ポート名 変更通知
    /// </summary>
    ///
    /// <param name="portName">
    /// 変更後の値
    /// </param>
    public void PortNameChanged(string portName) {
      // Shared by the PortName setter and PortNameChangedCallback.
      portName_ = portName;
      RaisePropertyChanged("PortName");
    }

    /// <summary>
    /// プロパティ： セパレータ 判定値
    /// </summary>
    private bool isSeparator_;

    /// <summary>
    /// プロパティ： セパレータ 判定値
    /// </summary>
    public bool IsSeparator {
      get { return isSeparator_; }
      set {
        // object.Equals boxes both bools and compares their values, so setting true when the value
        // is already true is a no-op.
        if (!object.Equals(isSeparator_, value)) {
          IsSeparatorChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.IsSeparator = value;
          }
        }
      }
    }

    /// <summary>
    /// セパレータ 判定値 変更通知
    /// </summary>
    ///
    /// <param name="isSeparator">
    /// 変更後の値
    /// </param>
    public void IsSeparatorChanged(bool isSeparator) {
      // Raises PropertyChanged("IsSeparator") unconditionally; callers that need change detection
      // go through the setter.
      isSeparator_ = isSeparator;
      RaisePropertyChanged("IsSeparator");
    }

    /// <summary>
    /// プロパティ： プリンタ情報タイプ
    /// </summary>
    private int printerInfoType_;

    /// <summary>
    /// プロパティ： プリンタ情報タイプ
    /// </summary>
    public int PrinterInfoType {
      get { return printerInfoType_; }
      set {
        // The integer is stored and forwarded unchanged; no range is checked here.
        if (!object.Equals(printerInfoType_, value)) {
          PrinterInfoTypeChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.PrinterInfoType = value;
          }
        }
      }
    }

    /// <summary>
    /// プリンタ情報タイプ 変更通知
    /// </summary>
    ///
    /// <param name="printerInfoType">
    /// 変更後の値
    /// </param>
    public void PrinterInfoTypeChanged(int printerInfoType) {
      // Shared by the PrinterInfoType setter and PrinterInfoTypeChangedCallback.
      printerInfoType_ = printerInfoType;
      RaisePropertyChanged("PrinterInfoType");
    }

    /// <summary>
    /// プロパティ： 印刷ターゲット
    /// </summary>
    private bool isTarget_;

    /// <summary>
    /// プロパティ： 印刷ターゲット
    /// </summary>
    public bool IsTarget {
      get { return isTarget_; }
      set {
        // Same bool comparison as IsSeparator; only a real change reaches the link.
        if (!object.Equals(isTarget_, value)) {
          IsTargetChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.IsTarget = value;
          }
        }
      }
    }

    /// <summary>
    /// 印刷ターゲット 変更通知
    /// </summary>
    ///
    /// <param name="isTarget">
    /// 変更後の値
    /// </param>
    public void IsTargetChanged(bool isTarget) {
      // Called from the setter and from IsTargetChangedCallback.
      isTarget_ = isTarget;
      RaisePropertyChanged("IsTarget");
    }

    /// <summary>
    /// プロパティ： 登録無し
    /// </summary>
    private bool notRegistered_;

    /// <summary>
    /// プロパティ： 登録無し
    /// </summary>
    public bool NotRegistered {
      get { return notRegistered_; }
      set {
        // Compare, notify, then forward to the link, as with the other flags.
        if (!object.Equals(notRegistered_, value)) {
          NotRegisteredChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.NotRegistered = value;
          }
        }
      }
    }

    /// <summary>
    /// 登録無し 変更通知
    /// </summary>
    ///
    /// <param name="notRegistered">
    /// 変更後の値
    /// </param>
    public void NotRegisteredChanged(bool notRegistered) {
      // Raises PropertyChanged("NotRegistered") whether or not the value changed.
      notRegistered_ = notRegistered;
      RaisePropertyChanged("NotRegistered");
    }

    /// <summary>
    /// プロパティ： プリンタ固有識別子
    /// </summary>
    private string serialNo_;

    /// <summary>
    /// プロパティ： プリンタ固有識別子
    /// </summary>
    public string SerialNo {
      get { return serialNo_; }
      set {
        // String contents are compared, so assigning an equal serial string does nothing.
        if (!object.Equals(serialNo_, value)) {
          SerialNoChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.SerialNo = value;
          }
        }
      }
    }

    /// <summary>
    /// プリンタ固有識別子 変更通知
    /// </summary>
    ///
    /// <param name="serialNo">
    /// 変更後の値
    /// </param>
    public void SerialNoChanged(string serialNo) {
      // Shared by the SerialNo setter and SerialNoChangedCallback.
      serialNo_ = serialNo;
      RaisePropertyChanged("SerialNo");
    }

    /// <summary>
    /// プロパティ： ポートタイプ
    /// </summary>
    private int portType_;

    /// <summary>
    /// プロパティ： ポートタイプ
    /// </summary>
    public int PortType {
      get { return portType_; }
      set {
        // The integer is stored and forwarded as is, with no range check.
        if (!object.Equals(portType_, value)) {
          PortTypeChanged(value);
          var p = (GALNENIA.ViewModel.PrinterInfoPresentationModelLink)Link;
          if (p != null) {
            p.PortType = value;
          }
        }
      }
    }

    /// <summary>
    /// ポートタイプ 変更通知
    /// </summary>
    ///
    /// <param name="portType">
    /// 変更後の値
    /// </param>
    public void PortTypeChanged(int portType) {
      // Called from the setter and from PortTypeChangedCallback.
      portType_ = portType;
      RaisePropertyChanged("PortType");
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    ///
    /// <param name="presentationModel">
    /// プレゼンテーションモデル
    /// </param>
    public PrinterInfoViewModelBase(System.IntPtr presentationModel)
      : base() {
      // The raw native pointer is wrapped in a link object, and every later read or write of
      // native values goes through that link.
      var link = new GALNENIA.ViewModel.PrinterInfoPresentationModelLink(
        presentationModel);
      // Initialize runs inside this base constructor, so the instance is registered and filled in
      // before any derived constructor body runs.
      Initialize(link);
    }

    /// <summary>
    /// 初期化
    /// </summary>
    ///
    /// <param name="link">
    /// リンク
    /// </param>
    void Initialize(GALNENIA.ViewModel.PrinterInfoPresentationModelLink link) {
      // Link is assigned before the callback data is registered, so a change callback that finds
      // this instance can cast and read viewModel.Link at once.
      Link = link;
      // The handle from AllocCallbackData is stored on the link. ViewModelFrom(link) and the
      // static callbacks later resolve this instance from it, and FreeCallbackData releases it in
      // Dispose.
      link.CallbackData = AllocCallbackData(this, link);
      // Initial values are copied straight into the fields instead of through the setters, so
      // construction raises no PropertyChanged and writes nothing back to the link.
      name_ = link.Name;
      displayName_ = link.DisplayName;
      connectionName_ = link.ConnectionName;
      portName_ = link.PortName;
      isSeparator_ = link.IsSeparator;
      printerInfoType_ = link.PrinterInfoType;
      isTarget_ = link.IsTarget;
      notRegistered_ = link.NotRegistered;
      serialNo_ = link.SerialNo;
      portType_ = link.PortType;
    }

    /// <summary>
    /// このインスタンスが保有している全リソースを解放します。
    /// </summary>
    ///
    /// <param name="disposing">
    ///   マネージドリソースを解放する場合は true。
    ///   アンマネージドリソースのみを解放する場合は false。
    /// </param>
    protected override void Dispose(bool disposing) {
      // isDisposed_ makes the cleanup run once; a second Dispose skips it.
      if (!isDisposed_) {
        // Link and selfPointer_ are cleared only on the disposing path. With disposing false, Link
        // is kept and only the callback data is freed.
        if (disposing) {
          selfPointer_ = null;
          Link = null;
        }
        // FreeCallbackData runs on both paths, so after the first Dispose the view model can no
        // longer be found from its callback data.
        FreeCallbackData();
        isDisposed_ = true;
      }
      // The base class is called on every Dispose, including repeated ones, so the base must
      // tolerate repeated calls.
      base.Dispose(disposing);
    }

    /// <summary>
    /// リンクから VM を取得します。
    /// </summary>
    ///
    /// <param name="link">
    /// リンク
    /// </param>
    ///
    /// <returns>
    /// VM。取得できない場合は null。
    /// </returns>
    public static PrinterInfoViewModel
    ViewModelFrom(GALNENIA.ViewModel.PrinterInfoPresentationModelLink link) {
      // A null link yields null instead of throwing.
      if (link == null) return null;
      // The result is cast to the derived PrinterInfoViewModel, the type ConstructedCallback
      // creates. A lookup that finds nothing returns null, and null survives the cast.
      return (PrinterInfoViewModel)ViewModelFrom(link.CallbackData);
    }

    /// <summary>
    /// リンクコレクションから VM コレクションを取得します。
    /// </summary>
    ///
    /// <param name="links">
    /// リンクコレクション
    /// </param>
    ///
    /// <returns>
    /// VM コレクション
    /// </returns>
    public static System.Collections.ObjectModel.ObservableCollection
    <PrinterInfoViewModel>
    ViewModelsFrom
    (System.Collections.ObjectModel.ObservableCollection<
     GALNENIA.ViewModel.PrinterInfoPresentationModelLink
     >
     links) {
      // Null or empty input gives a new empty collection, never null, unlike LinksFrom.
      if (links == null || links.Count == 0) {
        return
          new System.Collections.ObjectModel.ObservableCollection
          <PrinterInfoViewModel>();
      }

      // A new collection is built each call, so callers do not share the instance.
      var viewModels =
        new System.Collections.ObjectModel.ObservableCollection
        <PrinterInfoViewModel>();
      foreach (var link in links) {
        var viewModel = ViewModelFrom(link);
        // Links without a registered view model are dropped, so the result can be shorter than the
        // input while keeping input order. For example, three links where the second has been
        // disposed yield two view models.
        if (viewModel != null) viewModels.Add(viewModel);
      }
      // Holds only view models that were found.
      return viewModels;
    }

    /// <summary>
    /// VM コレクションからリンクコレクションを取得します。
    /// </summary>
    ///
    /// <param name="viewModels">
    /// VM コレクション
    /// </param>
    ///
    /// <returns>
    /// リンクコレクション
    /// </returns>
    public static
    System.Collections.ObjectModel.ObservableCollection
    <GALNENIA.ViewModel.PrinterInfoPresentationModelLink>
    LinksFrom
    (System.Collections.ObjectModel.ObservableCollection
     <PrinterInfoViewModel>
     viewModels) {
      // Null or empty input returns null rather than an empty collection, so callers must check
      // for null.
      if (viewModels == null || viewModels.Count == 0) return null;

      var links =
        new
        System.Collections.ObjectModel.ObservableCollection
        <GALNENIA.ViewModel.PrinterInfoPresentationModelLink>();
      // Input order is kept, with one link per view model.
      foreach (var viewModel in viewModels) {
        // Each view model's current Link is added as is. A disposed view model, whose Link was
        // cleared, contributes a null entry.
        links.Add((
                    GALNENIA.ViewModel.PrinterInfoPresentationModelLink
                    )viewModel.Link);
      }
      // The returned collection is new; changing it does not change the view models.
      return links;
    }

    /// <summary>
    /// アンマネージド DLL 側へコールバックを登録する
    /// </summary>
    public static void InstallDelegates() {
      // Registers ConstructedCallback, which creates the managed view model when the native side
      // reports a new object.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallConstructedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (ConstructedCallback)
      );
      // Registers DestructingCallback, which releases the managed view model when the native
      // object is being destroyed.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallDestructingDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (DestructingCallback)
      );
      // Each of the following registrations binds one per-property change notification to the
      // static callback that refreshes that property from the link.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallNameChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (NameChangedCallback)
      );
      // Display name changes map to DisplayNameChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallDisplayNameChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (DisplayNameChangedCallback)
      );
      // Connection name changes map to ConnectionNameChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallConnectionNameChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (ConnectionNameChangedCallback)
      );
      // Port name changes map to PortNameChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallPortNameChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (PortNameChangedCallback)
      );
      // Separator flag changes map to IsSeparatorChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallIsSeparatorChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (IsSeparatorChangedCallback)
      );
      // Printer info type changes map to PrinterInfoTypeChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallPrinterInfoTypeChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (PrinterInfoTypeChangedCallback)
      );
      // Target flag changes map to IsTargetChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallIsTargetChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (IsTargetChangedCallback)
      );
      // Not-registered flag changes map to NotRegisteredChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallNotRegisteredChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (NotRegisteredChangedCallback)
      );
      // Serial changes map to SerialNoChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallSerialNoChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (SerialNoChangedCallback)
      );
      // Port type changes map to PortTypeChangedCallback.
      GALNENIA.ViewModel.PrinterInfoPresentationModelLink
      .InstallPortTypeChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (PortTypeChangedCallback)
      );
    }

    /// <summary>
    /// VM 生成通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    ConstructedCallback(System.IntPtr data) {
      // The derived type is created here. Its base constructor registers the instance through
      // AllocCallbackData, which is how it is found later even though the local variable is
      // dropped.
      var viewModel = new PrinterInfoViewModel(data);
      // Set to false here and set back to true in DestructingCallback just before Dispose.
      viewModel.AcceptsGarbageCollection = false;
    }

    /// <summary>
    /// VM 破棄通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    DestructingCallback(System.IntPtr data) {
      // Looks up the view model registered for this pointer; null means none is registered, for
      // example one already disposed.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      // An unknown or already freed pointer is ignored instead of throwing.
      if (viewModel != null) {
        // Collection is allowed again before Dispose, undoing the setting made in
        // ConstructedCallback.
        viewModel.AcceptsGarbageCollection = true;
        // Disposal clears Link and frees the callback data, so later callbacks for this pointer
        // find no view model.
        viewModel.Dispose();
      }
    }

    /// <summary>
    /// 名前変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    NameChangedCallback(System.IntPtr data) {
      // Every change callback starts with the same lookup; a missing view model makes the
      // notification a no-op.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // The new value is read back from the link and passed to NameChanged, not to the setter,
        // so nothing is written back to the native side.
        viewModel.NameChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).Name);
      }
    }

    /// <summary>
    /// 表示名変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    DisplayNameChangedCallback(System.IntPtr data) {
      // Same lookup and null guard as the name callback.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // Reads DisplayName from the link and updates the cache through DisplayNameChanged.
        viewModel.DisplayNameChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).DisplayName);
      }
    }

    /// <summary>
    /// 接続名変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    ConnectionNameChangedCallback(System.IntPtr data) {
      // Same lookup and null guard.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // The connection name is refreshed from the link without being written back.
        viewModel.ConnectionNameChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).ConnectionName);
      }
    }

    /// <summary>
    /// ポート名変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    PortNameChangedCallback(System.IntPtr data) {
      // Same lookup and null guard.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // Refreshes PortName from the link and raises PropertyChanged.
        viewModel.PortNameChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).PortName);
      }
    }

    /// <summary>
    /// セパレータ判定値変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    IsSeparatorChangedCallback(System.IntPtr data) {
      // Same lookup and null guard.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // Reads the separator flag from the link; an event is raised even if the flag did not
        // change.
        viewModel.IsSeparatorChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).IsSeparator);
      }
    }

    /// <summary>
    /// プリンタ情報タイプ変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    PrinterInfoTypeChangedCallback(System.IntPtr data) {
      // Same lookup and null guard.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // Refreshes PrinterInfoType from the link.
        viewModel.PrinterInfoTypeChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).PrinterInfoType);
      }
    }

    /// <summary>
    /// 印刷ターゲット変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    IsTargetChangedCallback(System.IntPtr data) {
      // Same lookup and null guard.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // Refreshes IsTarget from the link without writing it back.
        viewModel.IsTargetChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).IsTarget);
      }
    }

    /// <summary>
    /// 登録無し変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    NotRegisteredChangedCallback(System.IntPtr data) {
      // Same lookup and null guard.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // Refreshes NotRegistered from the link.
        viewModel.NotRegisteredChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).NotRegistered);
      }
    }

    /// <summary>
    /// プリンタ固有識別子変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    SerialNoChangedCallback(System.IntPtr data) {
      // Same lookup and null guard.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // Refreshes SerialNo from the link and raises PropertyChanged.
        viewModel.SerialNoChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).SerialNo);
      }
    }

    /// <summary>
    /// ポートタイプ変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    PortTypeChangedCallback(System.IntPtr data) {
      // Same lookup and null guard.
      var viewModel = (PrinterInfoViewModelBase)ViewModelFrom(data);
      if (viewModel != null) {
        // Refreshes PortType from the link, the last of the per-property callbacks.
        viewModel.PortTypeChanged( ((GALNENIA.ViewModel.PrinterInfoPresentationModelLink
        )viewModel.Link).PortType);
      }
    }
  }
}
