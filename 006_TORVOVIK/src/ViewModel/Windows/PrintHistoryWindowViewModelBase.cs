/*
 * Mirrors a presentation model, reached through PrintHistoryWindowPresentationModelLink, as a
 * bindable view model for a window that holds favorites, print histories, the current basic and
 * color settings items, and several focus and enable flags. Values flow both ways. A property
 * setter stores the value, raises PropertyChanged and then writes the value to the link. The
 * static callbacks registered by InstallDelegates read a new value from the link and pass it only
 * to the matching Changed method, so a change from the model is never written back. Commands
 * forward user actions to the link, and the constructed and destructing callbacks create and
 * dispose the view model alongside its model.
 */
namespace TORVOVIK.ViewModel.Windows {
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using Impl = GALNENIA.ViewModel;
  using View = TORVOVIK.View;

  using TORVOVIK.View.Interactions.Commands;
  using System.Collections.ObjectModel;
  
  /// <remarks>
  /// Presentation model base class.
  /// </remarks>
  /// <summary>プリント履歴ウィンドウViewModelの基本クラスです。</summary>
  public abstract class PrintHistoryWindowViewModelBase : WindowViewModel {
    
    #region Fields

    /// <summary>
    /// Guards Dispose so the field clearing and FreeCallbackData run at most once, even when
    /// Dispose is called repeatedly.
    /// </summary>
    private bool isDisposed_;

    /// <summary>
    /// Cached view-model copies of the link's values. Initialize fills them, and setters or
    /// callbacks replace them later; the getters return these fields and never read the link.
    /// </summary>
    private ObservableCollection<FavoriteInfoViewModel> favorites_;
    private ObservableCollection<PrintHistoryInfoViewModel> printHistories_;
    /// <summary>
    /// The indexes are stored and forwarded exactly as given, with no check against the size of
    /// either collection.
    /// </summary>
    private int currentFavoriteIndex_;
    private int currentPrintHistoryIndex_;
    private ObservableCollection<ItemContentViewModel> currentBasicSettingsItems_;
    private ObservableCollection<ItemContentViewModel> currentColorSettingsItems_;
    /// <summary>
    /// Backing fields for the two set-only focus properties; they let each setter skip a value that
    /// has not changed.
    /// </summary>
    private bool isPrintHistoryFocused_;
    private bool isFavoriteFocused_;
    /// <summary>
    /// The enable flags have no public setter, so only their Changed methods write them, and the
    /// model's callbacks call those methods.
    /// </summary>
    private bool isPrintHistoryDeleteEnabled_;
    private bool isApplyEnabled_;
    private bool isAddFavoriteSettingsEnabled_;
    private bool isFavoriteDeleteEnabled_;
    /// <summary>
    /// Holds the child window's view model; the model side is kept in step through that view
    /// model's Link.
    /// </summary>
    private AddFavoriteSettingWindowViewModel addFavoriteSettingWindow_;

    /// <summary>
    /// Each command is created on first access and disposed and cleared in Dispose. A command that
    /// was never read stays null, and Dispose skips it.
    /// </summary>
    private RelayCommand applyCommand_;
    private RelayCommand deletePrintHistoryCommand_;
    private RelayCommand deleteFavoriteCommand_;
    private RelayCommand cancelCommand_;
    private RelayCommand oKCommand_;
    private RelayCommand dropCommand_;
    private RelayCommand correctFavoriteCommand_;
    private RelayCommand openAddFavoriteSettingWindowCommand_;

    #endregion

    #region Properties     

    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>お気に入りプロパティ。</summary>
    public ObservableCollection<FavoriteInfoViewModel> Favorites {
      get { return favorites_; }
      set {
        // object.Equals on an ObservableCollection compares references. Assigning a different
        // collection with the same items therefore still counts as a change and is sent to the
        // link.
        if (!object.Equals(favorites_, value)) {
          // The field and PropertyChanged are updated before the link is written, so bindings see
          // the new collection even when Link is null.
          FavoritesChanged(value);
          Impl.Windows.PrintHistoryWindowPresentationModelLink link = (Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link;
          // The model receives the links behind the items, converted by
          // FavoriteInfoViewModel.LinksFrom, not the view models themselves.
          if (link != null) link.Favorites = FavoriteInfoViewModel.LinksFrom(value);
        }
      }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void FavoritesChanged(ObservableCollection<FavoriteInfoViewModel> favorites) {
      // Public so the model callback can update the field and notify bindings without writing the
      // value back to the link, which the setter would do.
      favorites_ = favorites;
      RaisePropertyChanged("Favorites");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>プリント履歴プロパティ。</summary>
    public ObservableCollection<PrintHistoryInfoViewModel> PrintHistories {
      get { return printHistories_; }
      set {
        if (!object.Equals(printHistories_, value)) {
          PrintHistoriesChanged(value);
          Impl.Windows.PrintHistoryWindowPresentationModelLink link = (Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link;
          // Same order as Favorites: local update and notification first, then the items' links go
          // to the model if a link exists.
          if (link != null) link.PrintHistories = PrintHistoryInfoViewModel.LinksFrom(value);
        }
      }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void PrintHistoriesChanged(ObservableCollection<PrintHistoryInfoViewModel> printHistories) {
      printHistories_ = printHistories;
      RaisePropertyChanged("PrintHistories");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>お気に入りインデックスプロパティ。</summary>
    public int CurrentFavoriteIndex {
      get { return currentFavoriteIndex_; }
      set {
        // object.Equals boxes both ints and compares their values. Setting 2 when the field
        // already holds 2 does nothing. Changing 2 to 3 stores 3, raises PropertyChanged and
        // writes 3 to the link.
        if (!object.Equals(currentFavoriteIndex_, value)) {
          CurrentFavoriteIndexChanged(value);
          Impl.Windows.PrintHistoryWindowPresentationModelLink link = (Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link;
          if (link != null) link.CurrentFavoriteIndex = value;
        }
      }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void CurrentFavoriteIndexChanged(int currentFavoriteIndex) {
      // Called by CurrentFavoriteIndexChangedCallback with the model's value, and by the setter
      // before the setter writes to the link.
      currentFavoriteIndex_ = currentFavoriteIndex;
      RaisePropertyChanged("CurrentFavoriteIndex");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>プリント履歴インデックスプロパティ。</summary>
    public int CurrentPrintHistoryIndex {
      get { return currentPrintHistoryIndex_; }
      set {
        if (!object.Equals(currentPrintHistoryIndex_, value)) {
          CurrentPrintHistoryIndexChanged(value);
          Impl.Windows.PrintHistoryWindowPresentationModelLink link = (Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link;
          // Same two-step update as CurrentFavoriteIndex; the value is not checked against the
          // count of PrintHistories.
          if (link != null) link.CurrentPrintHistoryIndex = value;
        }
      }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void CurrentPrintHistoryIndexChanged(int currentPrintHistoryIndex) {
      currentPrintHistoryIndex_ = currentPrintHistoryIndex;
      RaisePropertyChanged("CurrentPrintHistoryIndex");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>現在の基本設定項目群プロパティ。</summary>
    public ObservableCollection<ItemContentViewModel> CurrentBasicSettingsItems {
      // Has no setter, so bindings can only read it. It is replaced only through
      // CurrentBasicSettingsItemsChanged, which the model's callback calls.
      get { return currentBasicSettingsItems_; }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void CurrentBasicSettingsItemsChanged(ObservableCollection<ItemContentViewModel> currentBasicSettingsItems) {
      // Replaces the whole collection instead of editing it, so bindings pick up the new instance
      // from the PropertyChanged event.
      currentBasicSettingsItems_ = currentBasicSettingsItems;
      RaisePropertyChanged("CurrentBasicSettingsItems");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>現在の色設定項目群プロパティ。</summary>
    public ObservableCollection<ItemContentViewModel> CurrentColorSettingsItems {
      // Read-only, and replaced in the same way as CurrentBasicSettingsItems.
      get { return currentColorSettingsItems_; }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void CurrentColorSettingsItemsChanged(ObservableCollection<ItemContentViewModel> currentColorSettingsItems) {
      // Like the basic settings, the whole collection is swapped and no equality check is made
      // before notifying.
      currentColorSettingsItems_ = currentColorSettingsItems;
      RaisePropertyChanged("CurrentColorSettingsItems");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>プリント履歴フォーカスプロパティ。</summary>
    public bool IsPrintHistoryFocused {
      // Set-only: a binding can push focus changes to the model, but the stored value cannot be
      // read back through this property.
      set {
        if (!object.Equals(isPrintHistoryFocused_, value)) {
          IsPrintHistoryFocusedChanged(value);
          Impl.Windows.PrintHistoryWindowPresentationModelLink link = (Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link;
          // The model is written only after the local field changed, so repeating the same focus
          // state sends nothing.
          if (link != null) link.IsPrintHistoryFocused = value;
        }
      }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void IsPrintHistoryFocusedChanged(bool isPrintHistoryFocused) {
      isPrintHistoryFocused_ = isPrintHistoryFocused;
      RaisePropertyChanged("IsPrintHistoryFocused");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>お気に入りフォーカスプロパティ。</summary>
    public bool IsFavoriteFocused {
      // Mirrors IsPrintHistoryFocused for the favorites list, with the same set-only access and
      // the same skip for unchanged values.
      set {
        if (!object.Equals(isFavoriteFocused_, value)) {
          IsFavoriteFocusedChanged(value);
          Impl.Windows.PrintHistoryWindowPresentationModelLink link = (Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link;
          if (link != null) link.IsFavoriteFocused = value;
        }
      }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void IsFavoriteFocusedChanged(bool isFavoriteFocused) {
      isFavoriteFocused_ = isFavoriteFocused;
      RaisePropertyChanged("IsFavoriteFocused");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>プリント履歴削除可プロパティ。</summary>
    public bool IsPrintHistoryDeleteEnabled {
      // Read-only: this flag comes from the model through
      // IsPrintHistoryDeleteEnabledChangedCallback.
      get { return isPrintHistoryDeleteEnabled_; }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void IsPrintHistoryDeleteEnabledChanged(bool isPrintHistoryDeleteEnabled) {
      // Stores and notifies without an equality check, unlike the setters. Every callback
      // therefore raises PropertyChanged, even for an unchanged value; the same holds for the
      // other Changed methods.
      isPrintHistoryDeleteEnabled_ = isPrintHistoryDeleteEnabled;
      RaisePropertyChanged("IsPrintHistoryDeleteEnabled");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>反映可プロパティ。</summary>
    public bool IsApplyEnabled {
      // Read-only flag, written only through IsApplyEnabledChanged.
      get { return isApplyEnabled_; }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void IsApplyEnabledChanged(bool isApplyEnabled) {
      isApplyEnabled_ = isApplyEnabled;
      RaisePropertyChanged("IsApplyEnabled");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>お気に入り設定可プロパティ。</summary>
    public bool IsAddFavoriteSettingsEnabled {
      // Read-only flag, written only through IsAddFavoriteSettingsEnabledChanged.
      get { return isAddFavoriteSettingsEnabled_; }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void IsAddFavoriteSettingsEnabledChanged(bool isAddFavoriteSettingsEnabled) {
      isAddFavoriteSettingsEnabled_ = isAddFavoriteSettingsEnabled;
      RaisePropertyChanged("IsAddFavoriteSettingsEnabled");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>お気に入り削除可プロパティ。</summary>
    public bool IsFavoriteDeleteEnabled {
      // Read-only flag, written only through IsFavoriteDeleteEnabledChanged.
      get { return isFavoriteDeleteEnabled_; }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public void IsFavoriteDeleteEnabledChanged(bool isFavoriteDeleteEnabled) {
      isFavoriteDeleteEnabled_ = isFavoriteDeleteEnabled;
      RaisePropertyChanged("IsFavoriteDeleteEnabled");
    }
    /// <remarks>
    /// Property.
    /// </remarks>
    /// <summary>お気に入り設定ウィンドウプロパティ。</summary>
    public AddFavoriteSettingWindowViewModel AddFavoriteSettingWindow {
      get { return addFavoriteSettingWindow_; }
      set {
        if (!object.Equals(addFavoriteSettingWindow_, value)) {
          AddFavoriteSettingWindowChanged(value);
          Impl.Windows.PrintHistoryWindowPresentationModelLink link = (Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link;
          // The model receives the child's Link. A null view model sends null because of the ?.
          // operator, and the cast of null succeeds.
          if (link != null) link.AddFavoriteSettingWindow = (Impl.Windows.AddFavoriteSettingWindowPresentationModelLink)value?.Link;
        }
      }
    }

    /// <remarks>
    /// Changed method.
    /// </remarks>
    public virtual void AddFavoriteSettingWindowChanged(AddFavoriteSettingWindowViewModel addFavoriteSettingWindow) {
      // Virtual, so a derived view model can react when the child window is set or cleared. If an
      // override does not call this base method, the field and PropertyChanged are not updated.
      addFavoriteSettingWindow_ = addFavoriteSettingWindow;
      RaisePropertyChanged("AddFavoriteSettingWindow");
    }
    /// <remarks>
    /// Command property.
    /// </remarks>
    /// <summary>反映コマンド。</summary>
    public RelayCommand ApplyCommand {
      // Created once on first read and then reused. ApplyExecute ignores its parameter and calls
      // Apply on the link; it does nothing when Link is null, as it is after Dispose.
      get { return applyCommand_ ?? (applyCommand_ = new RelayCommand(ApplyExecute)); }
    }

    /// <remarks>
    /// Execute method.
    /// </remarks>
    protected void ApplyExecute(object param) {
      ((Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link)?.Apply();
    }
    /// <remarks>
    /// Command property.
    /// </remarks>
    /// <summary>プリント履歴削除コマンド。</summary>
    public RelayCommand DeletePrintHistoryCommand {
      // Forwards to the link's DeletePrintHistory in the same way ApplyCommand forwards to Apply,
      // with the parameter ignored.
      get { return deletePrintHistoryCommand_ ?? (deletePrintHistoryCommand_ = new RelayCommand(DeletePrintHistoryExecute)); }
    }

    /// <remarks>
    /// Execute method.
    /// </remarks>
    protected void DeletePrintHistoryExecute(object param) {
      ((Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link)?.DeletePrintHistory();
    }
    /// <remarks>
    /// Command property.
    /// </remarks>
    /// <summary>お気に入り削除コマンド。</summary>
    public RelayCommand DeleteFavoriteCommand {
      // Forwards to the link's DeleteFavorite; nothing happens once Link has been cleared.
      get { return deleteFavoriteCommand_ ?? (deleteFavoriteCommand_ = new RelayCommand(DeleteFavoriteExecute)); }
    }

    /// <remarks>
    /// Execute method.
    /// </remarks>
    protected void DeleteFavoriteExecute(object param) {
      ((Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link)?.DeleteFavorite();
    }
    /// <remarks>
    /// Command property.
    /// </remarks>
    /// <summary>キャンセルコマンド。</summary>
    public RelayCommand CancelCommand {
      // Forwards to the link's Cancel; nothing happens once Link has been cleared.
      get { return cancelCommand_ ?? (cancelCommand_ = new RelayCommand(CancelExecute)); }
    }

    /// <remarks>
    /// Execute method.
    /// </remarks>
    protected void CancelExecute(object param) {
      ((Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link)?.Cancel();
    }
    /// <remarks>
    /// Command property.
    /// </remarks>
    /// <summary>OKコマンド。</summary>
    public RelayCommand OKCommand {
      // Forwards to the link's OK; nothing happens once Link has been cleared.
      get { return oKCommand_ ?? (oKCommand_ = new RelayCommand(OKExecute)); }
    }

    /// <remarks>
    /// Execute method.
    /// </remarks>
    protected void OKExecute(object param) {
      ((Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link)?.OK();
    }
    /// <remarks>
    /// Command property.
    /// </remarks>
    /// <summary>ドロップコマンド。</summary>
    public RelayCommand DropCommand {
      // DropExecute is empty and virtual here, so this command has an effect only when a derived
      // class overrides it.
      get { return dropCommand_ ?? (dropCommand_ = new RelayCommand(DropExecute)); }
    }

    /// <remarks>
    /// Execute method.
    /// </remarks>
    protected virtual void DropExecute(object param) {
    }
    /// <remarks>
    /// Command property.
    /// </remarks>
    /// <summary>お気に入り訂正コマンド。</summary>
    public RelayCommand CorrectFavoriteCommand {
      // Forwards to the link's CorrectFavorite, ignoring the command parameter.
      get { return correctFavoriteCommand_ ?? (correctFavoriteCommand_ = new RelayCommand(CorrectFavoriteExecute)); }
    }

    /// <remarks>
    /// Execute method.
    /// </remarks>
    protected void CorrectFavoriteExecute(object param) {
      ((Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link)?.CorrectFavorite();
    }
    /// <remarks>
    /// Command property.
    /// </remarks>
    /// <summary>お気に入り設定ウィンドウオープンコマンド。</summary>
    public RelayCommand OpenAddFavoriteSettingWindowCommand {
      // Forwards to the link's OpenAddFavoriteSettingWindow. The AddFavoriteSettingWindow property
      // changes only through the setter or its callback, not here.
      get { return openAddFavoriteSettingWindowCommand_ ?? (openAddFavoriteSettingWindowCommand_ = new RelayCommand(OpenAddFavoriteSettingWindowExecute)); }
    }

    /// <remarks>
    /// Execute method.
    /// </remarks>
    protected void OpenAddFavoriteSettingWindowExecute(object param) {
      ((Impl.Windows.PrintHistoryWindowPresentationModelLink)this.Link)?.OpenAddFavoriteSettingWindow();
    }

    #endregion

    #region Constructors

    /// <summary>PrintHistoryWindowViewModelBaseの新しいインスタンスを生成します。</summary>
    /// <remarks>
    /// Creates a new instance of PrintHistoryWindowViewModelBase.
    /// </remarks>
    /// <param name="presentationModel">プレゼンテーションモデルです。</param>
    public PrintHistoryWindowViewModelBase(System.IntPtr presentationModel) {
      // Wraps the presentation model pointer in the link object that all later reads, writes and
      // commands go through.
      Impl.Windows.PrintHistoryWindowPresentationModelLink link = new Impl.Windows.PrintHistoryWindowPresentationModelLink(presentationModel);
      Initialize(link);
    }

    private void Initialize(Impl.Windows.PrintHistoryWindowPresentationModelLink link) {
      // Link is assigned before the callback data is allocated, and both happen before any value
      // is read. ViewModelFrom later hands link.CallbackData to ObjectViewModel.ViewModelFrom to
      // find this instance.
      this.Link = link;
      this.Link.CallbackData = AllocCallbackData(this, link);
      // Fields are filled directly, not through the setters. Nothing is written back to the model,
      // and no PropertyChanged is raised during construction.
      favorites_ = FavoriteInfoViewModel.ViewModelsFrom(link.Favorites);
      printHistories_ = PrintHistoryInfoViewModel.ViewModelsFrom(link.PrintHistories);
      currentFavoriteIndex_ = link.CurrentFavoriteIndex;
      currentPrintHistoryIndex_ = link.CurrentPrintHistoryIndex;
      currentBasicSettingsItems_ = ItemContentViewModel.ViewModelsFrom(link.CurrentBasicSettingsItems);
      currentColorSettingsItems_ = ItemContentViewModel.ViewModelsFrom(link.CurrentColorSettingsItems);
      isPrintHistoryFocused_ = link.IsPrintHistoryFocused;
      isFavoriteFocused_ = link.IsFavoriteFocused;
      isPrintHistoryDeleteEnabled_ = link.IsPrintHistoryDeleteEnabled;
      isApplyEnabled_ = link.IsApplyEnabled;
      isAddFavoriteSettingsEnabled_ = link.IsAddFavoriteSettingsEnabled;
      isFavoriteDeleteEnabled_ = link.IsFavoriteDeleteEnabled;
      // The child window view model is looked up from the link's child model through
      // AddFavoriteSettingWindowViewModelBase.ViewModelFrom; it is not constructed here.
      addFavoriteSettingWindow_ = AddFavoriteSettingWindowViewModelBase.ViewModelFrom(link.AddFavoriteSettingWindow);
    }
    #endregion

    #region Dispose

    /// <summary>プリント履歴ウィンドウViewModelに使われているマネージャブルリソースを解放します。</summary>
    /// <param name="disposing">デリゲートからの呼び出しの場合に真。ファイナライザからの呼び出しの場合は偽。</param>
    /// <remarks>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting manageable resources of PrintHistoryWindowViewModel.
    /// </remarks>
    protected override void Dispose(bool disposing) {
      // Cleanup runs at most once. base.Dispose below still runs on every call, whether or not
      // this block was skipped.
      if (!isDisposed_) {
        // Managed references and commands are released only on the disposing path. When called
        // from a finalizer they are left untouched.
        if (disposing) {
          favorites_ = null;
          printHistories_ = null;
          currentBasicSettingsItems_ = null;
          currentColorSettingsItems_ = null;
          addFavoriteSettingWindow_ = null;
          // Each command is disposed only if its property getter ever created it.
          if (applyCommand_ != null) {
            applyCommand_.Dispose();
            applyCommand_ = null;
          }
          if (deletePrintHistoryCommand_ != null) {
            deletePrintHistoryCommand_.Dispose();
            deletePrintHistoryCommand_ = null;
          }
          if (deleteFavoriteCommand_ != null) {
            deleteFavoriteCommand_.Dispose();
            deleteFavoriteCommand_ = null;
          }
          if (cancelCommand_ != null) {
            cancelCommand_.Dispose();
            cancelCommand_ = null;
          }
          if (oKCommand_ != null) {
            oKCommand_.Dispose();
            oKCommand_ = null;
          }
          if (dropCommand_ != null) {
            dropCommand_.Dispose();
            dropCommand_ = null;
          }
          if (correctFavoriteCommand_ != null) {
            correctFavoriteCommand_.Dispose();
            correctFavoriteCommand_ = null;
          }
          if (openAddFavoriteSettingWindowCommand_ != null) {
            openAddFavoriteSettingWindowCommand_.Dispose();
            openAddFavoriteSettingWindowCommand_ = null;
          }
          selfPointer_ = null;
          // Clearing Link stops every Execute method and property setter from reaching the model,
          // since they all test the link for null.
          this.Link = null;
        }
        // Runs on both the disposing and the finalizer paths, unlike the clearing above.
        FreeCallbackData();
        isDisposed_ = true;
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Helpers

    /// <summary>プレゼンテーションモデルからプリント履歴ウィンドウViewModelを取得します。</summary>
    /// <param name="link">プレゼンテーションモデルです。</param>
    /// <returns>プリント履歴ウィンドウViewModelです。</returns>
    /// <remarks>
    /// Gets a PrintHistoryWindowViewModel from presentation model.
    /// </remarks>
    public static PrintHistoryWindowViewModel ViewModelFrom(Impl.Windows.PrintHistoryWindowPresentationModelLink link) { 
      // A null link gives null. Otherwise the view model is found through the link's callback data
      // and cast to PrintHistoryWindowViewModel, so an object of another type there would throw
      // InvalidCastException.
      if (link == null) return null;
      return (PrintHistoryWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
    }
    /// <summary>プレゼンテーションモデルリストからプリント履歴ウィンドウViewModelリストを取得します。</summary>
    /// <param name="links">プレゼンテーションモデルリストです。</param>
    /// <returns>プリント履歴ウィンドウViewModelリストです。</returns>
    /// <remarks>
    /// Gets a list of PrintHistoryWindowViewModel from list of presentation model.
    /// </remarks>
    public static ObservableCollection<PrintHistoryWindowViewModel> ViewModelsFrom(ObservableCollection<Impl.Windows.PrintHistoryWindowPresentationModelLink> links) { 
      // Null or empty input yields a new empty collection, never null.
      if (links == null || links.Count == 0) return new ObservableCollection<PrintHistoryWindowViewModel>();
      ObservableCollection<PrintHistoryWindowViewModel> viewModels = new ObservableCollection<PrintHistoryWindowViewModel>();
      foreach (Impl.Windows.PrintHistoryWindowPresentationModelLink link in links) {
        PrintHistoryWindowViewModel viewModel = ViewModelFrom(link);
        // Links without a view model are skipped: three links, one of which resolves to null, give
        // a two-item result.
        if (viewModel != null) viewModels.Add(viewModel);
      }
      return viewModels;
    }
    /// <summary>プリント履歴ウィンドウViewModelリストからプレゼンテーションモデルリストを取得します。</summary>
    /// <param name="viewModels">プリント履歴ウィンドウViewModelリストです。</param>
    /// <returns>プレゼンテーションモデルリストです。</returns>
    /// <remarks>
    /// Gets a list of presentation model from list of PrintHistoryWindowViewModel.
    /// </remarks>
    public static ObservableCollection<Impl.Windows.PrintHistoryWindowPresentationModelLink> LinksFrom(ObservableCollection<PrintHistoryWindowViewModel> viewModels) { 
      // Unlike ViewModelsFrom, null or empty input returns null rather than an empty collection,
      // so callers must allow for null.
      if (viewModels == null || viewModels.Count == 0) return null;
      ObservableCollection<Impl.Windows.PrintHistoryWindowPresentationModelLink> links = new ObservableCollection<Impl.Windows.PrintHistoryWindowPresentationModelLink>();
      foreach (PrintHistoryWindowViewModel viewModel in viewModels) {
        // Each Link is cast as it is. A disposed view model, whose Link was cleared, adds a null
        // entry.
        links.Add((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link);
      }
      return links;
    }

    #endregion

    #region Callbacks

    /// <summary>View層のイベント通知デリゲートを登録します。</summary>
    public static void InstallDelegates() {
      // Registration is static, and each callback finds its instance from the data argument
      // instead of capturing one.
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallFavoritesChangedDelegate(FavoritesChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallPrintHistoriesChangedDelegate(PrintHistoriesChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallCurrentFavoriteIndexChangedDelegate(CurrentFavoriteIndexChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallCurrentPrintHistoryIndexChangedDelegate(CurrentPrintHistoryIndexChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallCurrentBasicSettingsItemsChangedDelegate(CurrentBasicSettingsItemsChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallCurrentColorSettingsItemsChangedDelegate(CurrentColorSettingsItemsChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallIsPrintHistoryFocusedChangedDelegate(IsPrintHistoryFocusedChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallIsFavoriteFocusedChangedDelegate(IsFavoriteFocusedChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallIsPrintHistoryDeleteEnabledChangedDelegate(IsPrintHistoryDeleteEnabledChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallIsApplyEnabledChangedDelegate(IsApplyEnabledChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallIsAddFavoriteSettingsEnabledChangedDelegate(IsAddFavoriteSettingsEnabledChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallIsFavoriteDeleteEnabledChangedDelegate(IsFavoriteDeleteEnabledChangedCallback);
      Impl.Windows.PrintHistoryWindowPresentationModelLink.InstallAddFavoriteSettingWindowChangedDelegate(AddFavoriteSettingWindowChangedCallback);
    }

    private static void ConstructedCallback(IntPtr data) {
      // data is passed to the constructor as the presentation model pointer, and the new view
      // model is held in no variable here. AcceptsGarbageCollection is set to false at once and
      // goes back to true only in DestructingCallback, just before Dispose.
      PrintHistoryWindowViewModel viewModel = new PrintHistoryWindowViewModel(data);
      viewModel.AcceptsGarbageCollection = false;
    }
    private static void DestructingCallback(IntPtr data) {
      // A null result means no view model is found for data, and the notification is ignored.
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      if (viewModel != null) {
        // Reverses the setting made in ConstructedCallback before disposing, so Dispose runs with
        // garbage collection accepted again.
        viewModel.AcceptsGarbageCollection = true;
        viewModel.Dispose();
      }
    }

    /// <summary>
    /// Each change callback rereads the value from the link and calls the Changed method, not the
    /// setter. The value is not pushed back to the model, and no equality check applies.
    /// </summary>
    private static void FavoritesChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      // A new view-model collection is built on every notification, so bindings receive a new
      // instance each time.
      if (viewModel != null) viewModel.FavoritesChanged(FavoriteInfoViewModel.ViewModelsFrom(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).Favorites));
    }
    private static void PrintHistoriesChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      if (viewModel != null) viewModel.PrintHistoriesChanged(PrintHistoryInfoViewModel.ViewModelsFrom(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).PrintHistories));
    }
    private static void CurrentFavoriteIndexChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      // Plain values such as the index are passed on unchanged from the link.
      if (viewModel != null) viewModel.CurrentFavoriteIndexChanged(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).CurrentFavoriteIndex);
    }
    private static void CurrentPrintHistoryIndexChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      if (viewModel != null) viewModel.CurrentPrintHistoryIndexChanged(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).CurrentPrintHistoryIndex);
    }
    private static void CurrentBasicSettingsItemsChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      // Like the favorites callback, this wraps the model's items in a newly built collection of
      // ItemContentViewModel.
      if (viewModel != null) viewModel.CurrentBasicSettingsItemsChanged(ItemContentViewModel.ViewModelsFrom(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).CurrentBasicSettingsItems));
    }
    private static void CurrentColorSettingsItemsChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      if (viewModel != null) viewModel.CurrentColorSettingsItemsChanged(ItemContentViewModel.ViewModelsFrom(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).CurrentColorSettingsItems));
    }
    private static void IsPrintHistoryFocusedChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      // Updates the focus field and notifies even though the property has no getter, and does not
      // write to the link.
      if (viewModel != null) viewModel.IsPrintHistoryFocusedChanged(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).IsPrintHistoryFocused);
    }
    private static void IsFavoriteFocusedChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      if (viewModel != null) viewModel.IsFavoriteFocusedChanged(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).IsFavoriteFocused);
    }
    private static void IsPrintHistoryDeleteEnabledChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      // Enable flags reach the view model only through callbacks like this one, because their
      // properties have no setter.
      if (viewModel != null) viewModel.IsPrintHistoryDeleteEnabledChanged(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).IsPrintHistoryDeleteEnabled);
    }
    private static void IsApplyEnabledChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      if (viewModel != null) viewModel.IsApplyEnabledChanged(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).IsApplyEnabled);
    }
    private static void IsAddFavoriteSettingsEnabledChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      if (viewModel != null) viewModel.IsAddFavoriteSettingsEnabledChanged(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).IsAddFavoriteSettingsEnabled);
    }
    private static void IsFavoriteDeleteEnabledChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      if (viewModel != null) viewModel.IsFavoriteDeleteEnabledChanged(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).IsFavoriteDeleteEnabled);
    }
    private static void AddFavoriteSettingWindowChangedCallback(IntPtr data) {
      PrintHistoryWindowViewModelBase viewModel = (PrintHistoryWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
      // The child window view model is looked up from the link's current child model, matching how
      // Initialize fills the field.
      if (viewModel != null) viewModel.AddFavoriteSettingWindowChanged(AddFavoriteSettingWindowViewModelBase.ViewModelFrom(((Impl.Windows.PrintHistoryWindowPresentationModelLink)viewModel.Link).AddFavoriteSettingWindow));
    }

    #endregion
  }
}
