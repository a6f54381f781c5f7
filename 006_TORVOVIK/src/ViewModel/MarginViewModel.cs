namespace TORVOVIK.ViewModel {
  /// VM を取得、生成できる機能、および引き渡すパラメータを持つ機能を備えた、クラスで実装されることになるビュー モデルの基本クラスです。
  public class MarginViewModel : ObjectViewModel {
    /// <summary>
    /// Dispose() が呼ばれたか。
    /// </summary>
    private bool isDisposed_;


    /// <summary>
    /// プロパティ： 左
    /// </summary>
    private int left_;

    /// <summary>
    /// プロパティ： 左
    /// </summary>
    public int Left {
      // Margins follow the same write pattern: the field is updated and the change raised first,
      // then the value goes to the link if one is attached.
      get { return left_; }
      set {
        // Boxed int comparison, so setting the current value does nothing.
        if (!object.Equals(left_, value)) {
          LeftChanged(value);
          var p = (GALNENIA.ViewModel.MarginPresentationModelLink)Link;
          if (p != null) {
            p.Left = value;
          }
        }
      }
    }

    /// <summary>
    /// 左 変更通知
    /// </summary>
    ///
    /// <param name="left">
    /// 変更後の値
    /// </param>
    public void LeftChanged(int left) {
      left_ = left;
      RaisePropertyChanged("Left");
    }

    /// <summary>
    /// プロパティ： 上
    /// </summary>
    private int top_;

    /// <summary>
    /// プロパティ： 上
    /// </summary>
    public int Top {
      get { return top_; }
      set {
        if (!object.Equals(top_, value)) {
          TopChanged(value);
          var p = (GALNENIA.ViewModel.MarginPresentationModelLink)Link;
          if (p != null) {
            p.Top = value;
          }
        }
      }
    }

    /// <summary>
    /// 上 変更通知
    /// </summary>
    ///
    /// <param name="top">
    /// 変更後の値
    /// </param>
    public void TopChanged(int top) {
      top_ = top;
      RaisePropertyChanged("Top");
    }

    /// <summary>
    /// プロパティ： 右
    /// </summary>
    private int right_;

    /// <summary>
    /// プロパティ： 右
    /// </summary>
    public int Right {
      get { return right_; }
      set {
        if (!object.Equals(right_, value)) {
          RightChanged(value);
          var p = (GALNENIA.ViewModel.MarginPresentationModelLink)Link;
          if (p != null) {
            p.Right = value;
          }
        }
      }
    }

    /// <summary>
    /// 右 変更通知
    /// </summary>
    ///
    /// <param name="right">
    /// 変更後の値
    /// </param>
    public void RightChanged(int right) {
      right_ = right;
      RaisePropertyChanged("Right");
    }

    /// <summary>
    /// プロパティ： 下
    /// </summary>
    private int bottom_;

    /// <summary>
    /// プロパティ： 下
    /// </summary>
    public int Bottom {
      get { return bottom_; }
      set {
        if (!object.Equals(bottom_, value)) {
          BottomChanged(value);
          var p = (GALNENIA.ViewModel.MarginPresentationModelLink)Link;
          if (p != null) {
            p.Bottom = value;
          }
        }
      }
    }

    /// <summary>
    /// 下 変更通知
    /// </summary>
    ///
    /// <param name="bottom">
    /// 変更後の値
    /// </param>
    public void BottomChanged(int bottom) {
      bottom_ = bottom;
      RaisePropertyChanged("Bottom");
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    ///
    /// <param name="presentationModel">
    /// プレゼンテーションモデル
    /// </param>
    public MarginViewModel(System.IntPtr presentationModel)
      : base() {
      // The link wraps the native pointer given to ConstructedCallback.
      var link = new GALNENIA.ViewModel.MarginPresentationModelLink(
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
    void Initialize(GALNENIA.ViewModel.MarginPresentationModelLink link) {
      // Link and CallbackData must be set before the native side can raise change callbacks for
      // this instance.
      Link = link;
      link.CallbackData = AllocCallbackData(this, link);
      // Reading the fields directly avoids change notifications and write-back during
      // construction.
      left_ = link.Left;
      top_ = link.Top;
      right_ = link.Right;
      bottom_ = link.Bottom;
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
      // The callback data is freed only once, even if Dispose runs more than once.
      if (!isDisposed_) {
        if (disposing) {
          selfPointer_ = null;
          Link = null;
        }
        // After this, callbacks for this pointer resolve to null and are ignored.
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
    public static MarginViewModel
    ViewModelFrom(GALNENIA.ViewModel.MarginPresentationModelLink link) {
      // A null link gives null.
      if (link == null) return null;
      return (MarginViewModel)ViewModelFrom(link.CallbackData);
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
    <MarginViewModel>
    ViewModelsFrom
    (System.Collections.ObjectModel.ObservableCollection<
     GALNENIA.ViewModel.MarginPresentationModelLink
     >
     links) {
      // Empty input gives an empty collection, never null.
      if (links == null || links.Count == 0) {
        return
          new System.Collections.ObjectModel.ObservableCollection
          <MarginViewModel>();
      }

      var viewModels =
        new System.Collections.ObjectModel.ObservableCollection
        <MarginViewModel>();
      foreach (var link in links) {
        var viewModel = ViewModelFrom(link);
        // Unresolvable links are skipped.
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
    <GALNENIA.ViewModel.MarginPresentationModelLink>
    LinksFrom
    (System.Collections.ObjectModel.ObservableCollection
     <MarginViewModel>
     viewModels) {
      // Null or empty input gives null, not an empty collection.
      if (viewModels == null || viewModels.Count == 0) return null;

      var links =
        new
        System.Collections.ObjectModel.ObservableCollection
        <GALNENIA.ViewModel.MarginPresentationModelLink>();
      foreach (var viewModel in viewModels) {
        links.Add((
                    GALNENIA.ViewModel.MarginPresentationModelLink
                    )viewModel.Link);
      }
      return links;
    }

    /// <summary>
    /// アンマネージド DLL 側へコールバックを登録する
    /// </summary>
    public static void InstallDelegates() {
      // Must run before the native side creates margin objects.
      GALNENIA.ViewModel.MarginPresentationModelLink
      .InstallConstructedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (ConstructedCallback)
      );
      GALNENIA.ViewModel.MarginPresentationModelLink
      .InstallDestructingDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (DestructingCallback)
      );
      GALNENIA.ViewModel.MarginPresentationModelLink
      .InstallLeftChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (LeftChangedCallback)
      );
      GALNENIA.ViewModel.MarginPresentationModelLink
      .InstallTopChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (TopChangedCallback)
      );
      GALNENIA.ViewModel.MarginPresentationModelLink
      .InstallRightChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (RightChangedCallback)
      );
      GALNENIA.ViewModel.MarginPresentationModelLink
      .InstallBottomChangedDelegate(
        new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate
          (BottomChangedCallback)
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
      var viewModel = new MarginViewModel(data);
      // Keeps the instance alive until the native destruction notice.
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
      var viewModel = (MarginViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        // Collection is re-enabled before Dispose releases the link.
        viewModel.AcceptsGarbageCollection = true;
        viewModel.Dispose();
      }
    }

    /// <summary>
    /// 左変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    LeftChangedCallback(System.IntPtr data) {
      var viewModel = (MarginViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        // The value is read from the link, because the callback carries only the pointer.
        viewModel.LeftChanged( ((GALNENIA.ViewModel.MarginPresentationModelLink
        )viewModel.Link).Left);
      }
    }

    /// <summary>
    /// 上変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    TopChangedCallback(System.IntPtr data) {
      var viewModel = (MarginViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        viewModel.TopChanged( ((GALNENIA.ViewModel.MarginPresentationModelLink
        )viewModel.Link).Top);
      }
    }

    /// <summary>
    /// 右変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    RightChangedCallback(System.IntPtr data) {
      var viewModel = (MarginViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        viewModel.RightChanged( ((GALNENIA.ViewModel.MarginPresentationModelLink
        )viewModel.Link).Right);
      }
    }

    /// <summary>
    /// 下変更通知
    /// </summary>
    ///
    /// <param name="data">
    /// データ
    /// </param>
    private static void
    BottomChangedCallback(System.IntPtr data) {
      var viewModel = (MarginViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        viewModel.BottomChanged( ((GALNENIA.ViewModel.MarginPresentationModelLink
        )viewModel.Link).Bottom);
      }
    }
  }
}
