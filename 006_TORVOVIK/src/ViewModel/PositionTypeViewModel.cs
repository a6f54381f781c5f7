namespace TORVOVIK.ViewModel {
  /// VM を取得、生成できる機能、および引き渡すパラメータを持つ機能を備えた、クラスで実装されることになるビュー モデルの基本クラスです。
  public class PositionTypeViewModel : ObjectViewModel {
    /// <summary>
    /// Dispose() が呼ばれたか。
    /// </summary>
    private bool isDisposed_;


    /// <summary>
    /// プロパティ： ＩＤ
    /// </summary>
    private int id_;

    /// <summary>
    /// プロパティ： ＩＤ
    /// </summary>
    public int Id {
      // Read-only to the user interface: the value changes only through IdChanged, driven by the
      // native side, and is never written to the link.
      get { return id_; }
    }


    /// <summary>
    /// Ｉｄ 変更通知
    /// </summary>
    ///
    /// <param name="id">
    /// 変更後の値
    /// </param>
    public void IdChanged(int id) {
      id_ = id;
      RaisePropertyChanged("Id");
    }


    /// <summary>
    /// プロパティ： 名前
    /// </summary>
    private string name_;

    /// <summary>
    /// プロパティ： 名前
    /// </summary>
    public string Name {
      // Read-only as well; only NameChanged updates it.
      get { return name_; }
    }


    /// <summary>
    /// 名前 変更通知
    /// </summary>
    ///
    /// <param name="name">
    /// 変更後の値
    /// </param>
    public void NameChanged(string name) {
      // This raises PropertyChanged even if the name is unchanged.
      name_ = name;
      RaisePropertyChanged("Name");
    }


    /// <summary>
    /// コンストラクタ
    /// </summary>
    ///
    /// <param name="presentationModel">
    /// プレゼンテーションモデル
    /// </param>
    public PositionTypeViewModel(System.IntPtr presentationModel)
      : base() {
      // The link wraps the native pointer given to ConstructedCallback.
      var link = new GALNENIA.ViewModel.PositionTypePresentationModelLink(
        presentationModel);
      Initialize(link);
    }

    /// <summary>
    /// 初期化
    /// </summary>
    ///
    /// <param name="link">
    /// リンク
    /// </param>
    void Initialize(GALNENIA.ViewModel.PositionTypePresentationModelLink link) {
      // Link and CallbackData must be set before native callbacks can find this instance.
      Link = link;
      link.CallbackData = AllocCallbackData(this, link);
      id_ = link.Id;
      name_ = link.Name;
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
      // The callback data is freed only once, and base Dispose still runs every time.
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
    public static PositionTypeViewModel
    ViewModelFrom(GALNENIA.ViewModel.PositionTypePresentationModelLink link) {
      if (link == null) return null;
      // Resolved through the callback data set in Initialize, and null when it cannot be resolved.
      return (PositionTypeViewModel)ViewModelFrom(link.CallbackData);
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
    <PositionTypeViewModel>
    ViewModelsFrom
    (System.Collections.ObjectModel.ObservableCollection<
     GALNENIA.ViewModel.PositionTypePresentationModelLink
     >
     links) {
      if (links == null || links.Count == 0) {
        return
          new System.Collections.ObjectModel.ObservableCollection
          <PositionTypeViewModel>();
      }

      var viewModels =
        new System.Collections.ObjectModel.ObservableCollection
        <PositionTypeViewModel>();
      foreach (var link in links) {
        var viewModel = ViewModelFrom(link);
        // Unresolvable links are dropped from the result.
        if (viewModel != null) viewModels.Add(viewModel);
      }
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
    <GALNENIA.ViewModel.PositionTypePresentationModelLink>
    LinksFrom
    (System.Collections.ObjectModel.ObservableCollection
     <PositionTypeViewModel>
     viewModels) {
      // Null or empty input gives null rather than an empty collection.
      if (viewModels == null || viewModels.Count == 0) return null;

      var links =
        new
        System.Collections.ObjectModel.ObservableCollection
        <GALNENIA.ViewModel.PositionTypePresentationModelLink>();
      foreach (var viewModel in viewModels) {
        links.Add((
                    GALNENIA.ViewModel.PositionTypePresentationModelLink
                    )viewModel.Link);
      }
      return links;
    }

    /// <summary>
    /// アンマネージド DLL 側へコールバックを登録する
    /// </summary>
    public static void InstallDelegates() {
      // Must be installed before the native side creates position-type objects.
      GALNENIA.ViewModel.PositionTypePresentationModelLink
      .InstallConstructedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (ConstructedCallback)
      );
      GALNENIA.ViewModel.PositionTypePresentationModelLink
      .InstallDestructingDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (DestructingCallback)
      );
      GALNENIA.ViewModel.PositionTypePresentationModelLink
      .InstallIdChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (IdChangedCallback)
      );
      GALNENIA.ViewModel.PositionTypePresentationModelLink
      .InstallNameChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (NameChangedCallback)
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
      var viewModel = new PositionTypeViewModel(data);
      // Held alive until the native destruction notice.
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
      var viewModel = (PositionTypeViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        // Collection is re-enabled, then the link and callback data are released.
        viewModel.AcceptsGarbageCollection = true;
        viewModel.Dispose();
      }
    }

    /// <summary>
    /// ＩＤ変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    IdChangedCallback(System.IntPtr data) {
      var viewModel = (PositionTypeViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        // The callback passes only the pointer, so the new Id is read from the link.
        viewModel.IdChanged( ((GALNENIA.ViewModel.PositionTypePresentationModelLink
        )viewModel.Link).Id);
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
      var viewModel = (PositionTypeViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        viewModel.NameChanged( ((GALNENIA.ViewModel.PositionTypePresentationModelLink
        )viewModel.Link).Name);
      }
    }
  }
}
