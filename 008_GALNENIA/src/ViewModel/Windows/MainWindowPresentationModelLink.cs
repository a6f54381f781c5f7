/*
 * Registers managed callbacks with native code so that it can report creation, teardown, and
 * changes to the main window's state and command availability. Every static Install method follows
 * the same three steps. It stores the delegate in its own static field, turns it into an unmanaged
 * function pointer with Marshal.GetFunctionPointerForDelegate, and passes that pointer to a
 * same-named overload that takes a void pointer. The static fields keep the delegates reachable,
 * because the native side holds only raw pointers. Fields and installers are static, so each kind
 * of notification has one callback per process, shared by all instances. The constructor just
 * passes the native presentation model pointer to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace GALNENIA.ViewModel.Windows
{
  /// <summary>
  /// メインウィンドウのプレゼンテーションモデルリンク（プレゼンテーションモデルへのアクセス手段）のクラス
  /// </summary>
  public partial class MainWindowPresentationModelLink : WindowPresentationModelLink
  {
    /// <summary>
    /// Constructed 処理のデリゲート
    /// </summary>
    private static CallbackDelegate constructedDelegate_;
    /// <summary>
    /// Destructing 処理のデリゲート
    /// </summary>
    private static CallbackDelegate destructingDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷モードが変更されたときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate printModeChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する基本設定パネルモジュールのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate basicSettingsPanelUserControlViewModelChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する色調設定パネルモジュールのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate colorSettingsPanelUserControlViewModelChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するレイアウト設定エリアのシネチックが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate layoutSettingsAreaChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するツールバーエリアのシネチックが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate toolBarAreaChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルエリアのシネチックが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate thumbnailAreaChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するプレビューエリアのシネチックが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate previewAreaChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷部数が切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate numberOfCopyChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集対象種別の配列が切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate typesChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在の編集対象種別が切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate currentTypeChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するお気に入り項目リストが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate favoriteItemsChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在のお気に入りが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate currentFavoriteChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在のお気に入りの位置が切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate currentFavoriteIndexChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在のプリンタが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate currentPrinterChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する登録済みプリンタリストが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate registeredPrinterItemsChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するプリンタステータスウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate printerStatusWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するプリンタ検索ウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate printerSearchWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するプリンタ削除ウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate printerRemoveWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する画像ファイルを開くコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canOpenImageFileChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するその他設定ウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate otherSettingsWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「標準」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canSortByDefaultsChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「日付（昇順）」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canSortByDateChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「ファイル名（昇順）」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canSortByNameChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「向き」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canSortByOrientationChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「挿入順データ反転」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canSortByReversingChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するお気に入り登録ウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate favoriteRegisterWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在の編集レイアウトが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate currentLayoutChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する紙の向きが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate orientationChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するお気に入りプレビューエリアの開閉状態が切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate isFavoriteAreaExpandedChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルエリアの開閉状態が切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate isThumbnailAreaDeployedChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する設定エリアの開閉状態が切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate isSettingsAreaDeployedChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷確認ウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate printConfirmWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷履歴ウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate printHistoryWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷実行中ウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate printProgressWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウのビューモデルが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate privacyPolicyWindowChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウの可視状態が変更されたときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate isVisiblePrivacyPolicyChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウの可視状態を切り替えるコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate isVisiblePrivacyPolicyMenuItemChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域をペーストするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canPasteSlotChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域をコピーするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canCopySlotChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する画像編集領域を作成するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canCreateImageSlotChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canDeleteSlotChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を右に回転するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canRotateSlotRightChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を左に回転するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canRotateSlotLeftChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を前面に配置するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canBingToFrontChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を背面に配置するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canSendToBackChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷可能状態かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate isPrintEnableChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトページ・余白情報を追加するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canPageAddChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトページ・余白情報を削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canPageDeleteChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトの表示を縮小するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canZoomOutChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトの表示を拡大するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canZoomInChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトの前のページへ移動するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canGotoPreviousPageChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトの次のページへ移動するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canGotoNextPageChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集対象種別「複数」の編集領域を自動レイアウトするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canAutoArrangeSlotsChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルを削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canDeleteThumbnailChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルのコンテキストメニューの可視状態を切り替えるコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate isVisibleThumbnailContextMenuChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を縦方向・横方向とも中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canAlignSlotCenterChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を横方向の中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canAlignSlotHorizontalCenterChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を縦方向の中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canAlignSlotVerticalCenterChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するアクションを戻す Undo コマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canUndoActionChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するアクションをやり直す Redo コマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canRedoActionChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域すべてを選択状態にするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canSelectAllSlotChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域すべての選択状態を解除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate canDeselectAllSlotChangedDelegate_;
    /// <summary>
    /// プレゼンテーションモデルリンに使用するマウスカーソル種別が切り替わったときの処理のデリゲート
    /// </summary>
    private static CallbackDelegate mouseCursorTypeChangedDelegate_;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name = "presentationModel">プレゼンテーションモデルへのポインタ</param>
    public MainWindowPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
    {
    }

    /// <summary>
    /// Constructed 処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">Constructed 処理のデリゲート</param>
    public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
    {
      // Rooting the delegate in a static field comes first: the function pointer made below stays
      // valid only while the delegate is alive, and the raw pointer held by native code does not
      // keep it alive.
      constructedDelegate_ = @delegate;

      // Builds an unmanaged entry point that calls this delegate. A null delegate throws
      // ArgumentNullException here, after the field above was already cleared, so native code is
      // never told about the change.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、Constructed 処理のデリゲートをインストールする
      InstallConstructedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// Destructing 処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">Destructing 処理のデリゲート</param>
    public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
    {
      // Keeps the destruction callback reachable for as long as native code may call it; the
      // garbage collector cannot see the copy of the pointer held on the native side.
      destructingDelegate_ = @delegate;

      // The pointer is tied to the delegate's lifetime rather than to this IntPtr, which is why
      // the field assignment above must happen before the pointer leaves managed code.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、Destructing 処理のデリゲートをインストールする
      InstallDestructingDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷モードが変更されたときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する印刷モードが変更されたときの処理のデリゲート</param>
    public static unsafe void InstallPrintModeChangedDelegate(CallbackDelegate @delegate)
    {
      // Calling this installer again overwrites the field, so the earlier print mode callback is
      // no longer referenced from here and becomes eligible for collection.
      printModeChangedDelegate_ = @delegate;

      // The thunk runs the delegate on whichever thread native code invokes it from. Nothing here
      // switches to the WPF dispatcher, so a handler that touches UI objects has to handle that
      // itself.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する印刷モードが変更されたときの処理のデリゲートをインストールする
      InstallPrintModeChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する基本設定パネルモジュールのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する基本設定パネルモジュールのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallBasicSettingsPanelUserControlViewModelChangedDelegate(CallbackDelegate @delegate)
    {
      // Because the field is static, the basic settings panel callback is shared by every
      // MainWindowPresentationModelLink instance rather than stored per window.
      basicSettingsPanelUserControlViewModelChangedDelegate_ = @delegate;

      // Converting to an IntPtr, and then to void* in the call below, needs an unsafe context,
      // which is why this method is declared unsafe.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する基本設定パネルモジュールのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallBasicSettingsPanelUserControlViewModelChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する色調設定パネルモジュールのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する色調設定パネルモジュールのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallColorSettingsPanelUserControlViewModelChangedDelegate(CallbackDelegate @delegate)
    {
      // If the delegate wraps an instance method, this field also keeps that target object alive
      // until another delegate replaces it.
      colorSettingsPanelUserControlViewModelChangedDelegate_ = @delegate;

      // The calling convention of the pointer comes from how the CallbackDelegate type is
      // declared, so native code must call it with that same convention.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する色調設定パネルモジュールのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallColorSettingsPanelUserControlViewModelChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するレイアウト設定エリアのシネチックが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するレイアウト設定エリアのシネチックが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallLayoutSettingsAreaChangedDelegate(CallbackDelegate @delegate)
    {
      // Assigned before the pointer is created, so at no point does native code hold a pointer to
      // a delegate that nothing in managed code references.
      layoutSettingsAreaChangedDelegate_ = @delegate;

      // Passing null throws before the native registration call runs, but the field above has
      // already been set to null by then.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するレイアウト設定エリアのシネチックが切り替わったときの処理のデリゲートをインストールする
      InstallLayoutSettingsAreaChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するツールバーエリアのシネチックが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するツールバーエリアのシネチックが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallToolBarAreaChangedDelegate(CallbackDelegate @delegate)
    {
      // Overwriting this static field on a repeat install drops the only reference held here to
      // the previous toolbar area callback.
      toolBarAreaChangedDelegate_ = @delegate;

      // The IntPtr returned does not root the delegate; only the static field assigned above does.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するツールバーエリアのシネチックが切り替わったときの処理のデリゲートをインストールする
      InstallToolBarAreaChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルエリアのシネチックが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルエリアのシネチックが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallThumbnailAreaChangedDelegate(CallbackDelegate @delegate)
    {
      // Holds the thumbnail area callback for the whole process, because native code keeps only
      // its raw address.
      thumbnailAreaChangedDelegate_ = @delegate;

      // A callback through this pointer runs the managed delegate directly on the calling native
      // thread.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルエリアのシネチックが切り替わったときの処理のデリゲートをインストールする
      InstallThumbnailAreaChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するプレビューエリアのシネチックが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するプレビューエリアのシネチックが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallPreviewAreaChangedDelegate(CallbackDelegate @delegate)
    {
      // The field gives the garbage collector a reference to the preview area callback, which the
      // native copy of the pointer cannot provide.
      previewAreaChangedDelegate_ = @delegate;

      // An unmanaged thunk is produced here and converted to void* for the overload that takes a
      // pointer.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するプレビューエリアのシネチックが切り替わったときの処理のデリゲートをインストールする
      InstallPreviewAreaChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷部数が切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する印刷部数が切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallNumberOfCopyChangedDelegate(CallbackDelegate @delegate)
    {
      // Stores the copy-count callback statically, so installing it through any one link
      // instance's class affects all of them.
      numberOfCopyChangedDelegate_ = @delegate;

      // A null argument ends the method here with ArgumentNullException, so the native side keeps
      // whatever pointer it had before.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する印刷部数が切り替わったときの処理のデリゲートをインストールする
      InstallNumberOfCopyChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集対象種別の配列が切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集対象種別の配列が切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallTypesChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the types-array callback alive; without this field the delegate could be collected
      // right after the method returns.
      typesChangedDelegate_ = @delegate;

      // The resulting pointer stays usable only while the delegate in the field above is not
      // collected.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集対象種別の配列が切り替わったときの処理のデリゲートをインストールする
      InstallTypesChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在の編集対象種別が切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する現在の編集対象種別が切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCurrentTypeChangedDelegate(CallbackDelegate @delegate)
    {
      // A second install replaces the current-type callback here, and the earlier delegate loses
      // this reference.
      currentTypeChangedDelegate_ = @delegate;

      // The thunk created here forwards native calls to the delegate without switching threads.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する現在の編集対象種別が切り替わったときの処理のデリゲートをインストールする
      InstallCurrentTypeChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するお気に入り項目リストが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するお気に入り項目リストが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallFavoriteItemsChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the favorite-items callback statically, because the native side stores only the raw
      // address produced below.
      favoriteItemsChangedDelegate_ = @delegate;

      // Rooting comes before conversion, so the delegate is already reachable when native code
      // receives the pointer.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するお気に入り項目リストが切り替わったときの処理のデリゲートをインストールする
      InstallFavoriteItemsChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在のお気に入りが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する現在のお気に入りが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCurrentFavoriteChangedDelegate(CallbackDelegate @delegate)
    {
      // The static field, not the link instance, owns the current-favorite callback, so it
      // outlives any single window object.
      currentFavoriteChangedDelegate_ = @delegate;

      // Null input throws here, leaving the field null while the native registration keeps its
      // earlier pointer.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する現在のお気に入りが切り替わったときの処理のデリゲートをインストールする
      InstallCurrentFavoriteChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在のお気に入りの位置が切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する現在のお気に入りの位置が切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCurrentFavoriteIndexChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the current-favorite-index callback from being collected while native code can still
      // invoke it.
      currentFavoriteIndexChangedDelegate_ = @delegate;

      // The pointer's calling convention follows the CallbackDelegate declaration, not this
      // method.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する現在のお気に入りの位置が切り替わったときの処理のデリゲートをインストールする
      InstallCurrentFavoriteIndexChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在のプリンタが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する現在のプリンタが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCurrentPrinterChangedDelegate(CallbackDelegate @delegate)
    {
      // Overwritten on every call, so the current-printer callback that was installed last is the
      // one that stays rooted.
      currentPrinterChangedDelegate_ = @delegate;

      // Requires an unsafe context for the ToPointer conversion in the call below; the method is
      // unsafe for that reason.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する現在のプリンタが切り替わったときの処理のデリゲートをインストールする
      InstallCurrentPrinterChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する登録済みプリンタリストが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する登録済みプリンタリストが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallRegisteredPrinterItemsChangedDelegate(CallbackDelegate @delegate)
    {
      // A static reference to the registered-printer-list callback; the pointer handed to native
      // code does not count as a reference.
      registeredPrinterItemsChangedDelegate_ = @delegate;

      // Creates the native-callable entry point that runs this delegate each time native code
      // calls through it.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する登録済みプリンタリストが切り替わったときの処理のデリゲートをインストールする
      InstallRegisteredPrinterItemsChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するプリンタステータスウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するプリンタステータスウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallPrinterStatusWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // The printer status window callback is rooted before its pointer exists, so collection
      // cannot slip in between.
      printerStatusWindowChangedDelegate_ = @delegate;

      // A null delegate makes this line throw ArgumentNullException after the field above was
      // already cleared.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するプリンタステータスウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallPrinterStatusWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するプリンタ検索ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するプリンタ検索ウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallPrinterSearchWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // Shared by every instance of this link class, since both the field and the installer are
      // static.
      printerSearchWindowChangedDelegate_ = @delegate;

      // Native calls through this pointer run the delegate on their own thread, with no dispatcher
      // marshaling.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するプリンタ検索ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallPrinterSearchWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するプリンタ削除ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するプリンタ削除ウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallPrinterRemoveWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // Replacing the printer remove window callback here leaves the previous delegate without
      // this field's reference.
      printerRemoveWindowChangedDelegate_ = @delegate;

      // The thunk's lifetime depends on the delegate stored above, which is why that store comes
      // first.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するプリンタ削除ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallPrinterRemoveWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する画像ファイルを開くコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する画像ファイルを開くコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanOpenImageFileChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the open-image-file availability callback alive for as long as the native side may
      // call it.
      canOpenImageFileChangedDelegate_ = @delegate;

      // The IntPtr is converted to void* in the call below to match the pointer-taking overload.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する画像ファイルを開くコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanOpenImageFileChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するその他設定ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するその他設定ウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallOtherSettingsWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // Static storage means the other settings window callback survives even after every link
      // instance is gone.
      otherSettingsWindowChangedDelegate_ = @delegate;

      // If the delegate wraps an instance method, the target object stays reachable through this
      // pointer's delegate.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するその他設定ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallOtherSettingsWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「標準」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルの並び替え「標準」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanSortByDefaultsChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the default-sort availability callback, since the native code only holds its
      // address.
      canSortByDefaultsChangedDelegate_ = @delegate;

      // A null argument makes this line throw, and the registration call after it never runs.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルの並び替え「標準」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanSortByDefaultsChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「日付（昇順）」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルの並び替え「日付（昇順）」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanSortByDateChangedDelegate(CallbackDelegate @delegate)
    {
      // Replacing this field on a repeat call drops the reference to the earlier date-sort
      // callback.
      canSortByDateChangedDelegate_ = @delegate;

      // Produces the unmanaged pointer; its calling convention is fixed by the CallbackDelegate
      // declaration.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルの並び替え「日付（昇順）」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanSortByDateChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「ファイル名（昇順）」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルの並び替え「ファイル名（昇順）」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanSortByNameChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the name-sort availability callback reachable once this method returns.
      canSortByNameChangedDelegate_ = @delegate;

      // The thunk runs the delegate on the thread that native code uses to call it.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルの並び替え「ファイル名（昇順）」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanSortByNameChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「向き」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルの並び替え「向き」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanSortByOrientationChangedDelegate(CallbackDelegate @delegate)
    {
      // Stored before conversion, so the orientation-sort callback is never unrooted while native
      // code holds its pointer.
      canSortByOrientationChangedDelegate_ = @delegate;

      // Null throws ArgumentNullException here, leaving this field null and the native
      // registration unchanged.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルの並び替え「向き」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanSortByOrientationChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルの並び替え「挿入順データ反転」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルの並び替え「挿入順データ反転」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanSortByReversingChangedDelegate(CallbackDelegate @delegate)
    {
      // A static reference that keeps the reverse-sort availability callback from being collected.
      canSortByReversingChangedDelegate_ = @delegate;

      // Valid only while the delegate above stays alive; the raw pointer does not extend that
      // lifetime.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルの並び替え「挿入順データ反転」を行うコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanSortByReversingChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するお気に入り登録ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するお気に入り登録ウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallFavoriteRegisterWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // The favorite register window callback is shared by all instances, so a later install
      // replaces it for every window.
      favoriteRegisterWindowChangedDelegate_ = @delegate;

      // Gives native code a callable address for this delegate, converted to void* in the call
      // below.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するお気に入り登録ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallFavoriteRegisterWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する現在の編集レイアウトが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する現在の編集レイアウトが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCurrentLayoutChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the current-layout callback rooted; collecting it would leave native code with a
      // dangling address.
      currentLayoutChangedDelegate_ = @delegate;

      // The field is set before this line, so the delegate is already reachable when the thunk is
      // created.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する現在の編集レイアウトが切り替わったときの処理のデリゲートをインストールする
      InstallCurrentLayoutChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する紙の向きが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する紙の向きが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallOrientationChangedDelegate(CallbackDelegate @delegate)
    {
      // Replacing the paper orientation callback overwrites this field, and the old delegate loses
      // this reference.
      orientationChangedDelegate_ = @delegate;

      // Native calls through the resulting pointer run on the caller's thread, with no switch to
      // the UI thread.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する紙の向きが切り替わったときの処理のデリゲートをインストールする
      InstallOrientationChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するお気に入りプレビューエリアの開閉状態が切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するお気に入りプレビューエリアの開閉状態が切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallIsFavoriteAreaExpandedChangedDelegate(CallbackDelegate @delegate)
    {
      // Static storage keeps the favorite area expanded-state callback alive for the life of the
      // process unless it is replaced.
      isFavoriteAreaExpandedChangedDelegate_ = @delegate;

      // A null delegate throws here, after the field above has already been set to null.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するお気に入りプレビューエリアの開閉状態が切り替わったときの処理のデリゲートをインストールする
      InstallIsFavoriteAreaExpandedChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルエリアの開閉状態が切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルエリアの開閉状態が切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallIsThumbnailAreaDeployedChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the thumbnail area deployed-state callback, because native code keeps only the raw
      // pointer.
      isThumbnailAreaDeployedChangedDelegate_ = @delegate;

      // The ToPointer conversion in the call below is the reason this installer is unsafe.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルエリアの開閉状態が切り替わったときの処理のデリゲートをインストールする
      InstallIsThumbnailAreaDeployedChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する設定エリアの開閉状態が切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する設定エリアの開閉状態が切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallIsSettingsAreaDeployedChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the settings area deployed-state callback reachable, and shares it across every
      // instance of the class.
      isSettingsAreaDeployedChangedDelegate_ = @delegate;

      // The pointer's calling convention comes from the CallbackDelegate declaration, which native
      // code must match.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する設定エリアの開閉状態が切り替わったときの処理のデリゲートをインストールする
      InstallIsSettingsAreaDeployedChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷確認ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する印刷確認ウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallPrintConfirmWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // Stored before the pointer is handed out, so the print confirm window callback cannot be
      // collected in between.
      printConfirmWindowChangedDelegate_ = @delegate;

      // Creates the thunk that forwards native calls for this notification to the managed
      // delegate.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する印刷確認ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallPrintConfirmWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷履歴ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する印刷履歴ウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallPrintHistoryWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // A repeat install replaces the print history window callback held in this static field.
      printHistoryWindowChangedDelegate_ = @delegate;

      // If null is passed, this line throws and the native side is never given a new pointer.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する印刷履歴ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallPrintHistoryWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷実行中ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する印刷実行中ウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallPrintProgressWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the print progress window callback alive while native code may still call it.
      printProgressWindowChangedDelegate_ = @delegate;

      // Runs on whichever thread native code calls from, so UI work in the handler needs its own
      // thread handling.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する印刷実行中ウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallPrintProgressWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウのビューモデルが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallPrivacyPolicyWindowChangedDelegate(CallbackDelegate @delegate)
    {
      // Static storage roots the privacy policy window callback independently of any link
      // instance.
      privacyPolicyWindowChangedDelegate_ = @delegate;

      // Only the delegate in the field keeps this pointer valid; the pointer value itself holds
      // nothing alive.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウのビューモデルが切り替わったときの処理のデリゲートをインストールする
      InstallPrivacyPolicyWindowChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウの可視状態が変更されたときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウの可視状態が変更されたときの処理のデリゲート</param>
    public static unsafe void InstallIsVisiblePrivacyPolicyChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the privacy policy visibility callback reachable, and overwrites any earlier one.
      isVisiblePrivacyPolicyChangedDelegate_ = @delegate;

      // Produces the address passed on as void*, using the calling convention declared on
      // CallbackDelegate.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウの可視状態が変更されたときの処理のデリゲートをインストールする
      InstallIsVisiblePrivacyPolicyChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウの可視状態を切り替えるコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウの可視状態を切り替えるコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallIsVisiblePrivacyPolicyMenuItemChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the privacy policy menu item callback before its pointer exists, so collection
      // cannot happen in between.
      isVisiblePrivacyPolicyMenuItemChangedDelegate_ = @delegate;

      // A null delegate throws ArgumentNullException at this line, after the field has been
      // cleared.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するプライバシーポリシーウィンドウの可視状態を切り替えるコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallIsVisiblePrivacyPolicyMenuItemChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域をペーストするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域をペーストするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanPasteSlotChangedDelegate(CallbackDelegate @delegate)
    {
      // Static reference that keeps the paste availability callback from being collected while
      // native code holds its address.
      canPasteSlotChangedDelegate_ = @delegate;

      // The thunk runs the delegate synchronously on the native caller's thread.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域をペーストするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanPasteSlotChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域をコピーするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域をコピーするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanCopySlotChangedDelegate(CallbackDelegate @delegate)
    {
      // A second install replaces the copy availability callback, and the earlier delegate loses
      // this reference.
      canCopySlotChangedDelegate_ = @delegate;

      // Requires the unsafe context of this method for the void* conversion that follows.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域をコピーするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanCopySlotChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する画像編集領域を作成するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する画像編集領域を作成するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanCreateImageSlotChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the create-image-slot availability callback alive for as long as native code might
      // invoke it.
      canCreateImageSlotChangedDelegate_ = @delegate;

      // Stored first, so the delegate is already rooted when this pointer is made and handed to
      // native code.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する画像編集領域を作成するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanCreateImageSlotChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域を削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanDeleteSlotChangedDelegate(CallbackDelegate @delegate)
    {
      // Shared by all instances because it is static; installing it again changes it for every
      // window.
      canDeleteSlotChangedDelegate_ = @delegate;

      // Null input throws here, and the registration call below is skipped.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域を削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanDeleteSlotChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を右に回転するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域を右に回転するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanRotateSlotRightChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the rotate-right availability callback, which native code can reach only through the
      // raw address.
      canRotateSlotRightChangedDelegate_ = @delegate;

      // The calling convention of the returned pointer is set by the CallbackDelegate type, not by
      // this call.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域を右に回転するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanRotateSlotRightChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を左に回転するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域を左に回転するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanRotateSlotLeftChangedDelegate(CallbackDelegate @delegate)
    {
      // Replacing the rotate-left callback here drops this field's reference to the old delegate.
      canRotateSlotLeftChangedDelegate_ = @delegate;

      // The thunk calls the delegate on the native caller's thread, without dispatcher marshaling.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域を左に回転するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanRotateSlotLeftChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を前面に配置するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域を前面に配置するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanBingToFrontChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the bring-to-front availability callback reachable after the method returns, under
      // the field name as it stands.
      canBingToFrontChangedDelegate_ = @delegate;

      // Valid only while the delegate above is alive; the IntPtr does not keep it alive.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域を前面に配置するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanBingToFrontChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を背面に配置するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域を背面に配置するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanSendToBackChangedDelegate(CallbackDelegate @delegate)
    {
      // Static storage roots the send-to-back availability callback for the life of the process
      // unless it is replaced.
      canSendToBackChangedDelegate_ = @delegate;

      // A null delegate throws here, after this field was already set to null above.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域を背面に配置するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanSendToBackChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する印刷可能状態かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する印刷可能状態かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallIsPrintEnableChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the print-enabled callback alive; the native side holds only the pointer made below.
      isPrintEnableChangedDelegate_ = @delegate;

      // Converted to void* in the following call, which is why this method is marked unsafe.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する印刷可能状態かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallIsPrintEnableChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトページ・余白情報を追加するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集レイアウトページ・余白情報を追加するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanPageAddChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the page-add availability callback before a pointer to it is handed out.
      canPageAddChangedDelegate_ = @delegate;

      // Creates the native-callable entry point for the delegate stored above.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集レイアウトページ・余白情報を追加するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanPageAddChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトページ・余白情報を削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集レイアウトページ・余白情報を削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanPageDeleteChangedDelegate(CallbackDelegate @delegate)
    {
      // A later install overwrites the page-delete callback here, dropping the earlier delegate
      // from this field.
      canPageDeleteChangedDelegate_ = @delegate;

      // Native invocations through this pointer run on their own thread, with no switch to the UI
      // thread.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集レイアウトページ・余白情報を削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanPageDeleteChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトの表示を縮小するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集レイアウトの表示を縮小するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanZoomOutChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the zoom-out availability callback reachable, shared by every instance of the class.
      canZoomOutChangedDelegate_ = @delegate;

      // Passing null throws ArgumentNullException here, so the native registration is not updated.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集レイアウトの表示を縮小するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanZoomOutChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトの表示を拡大するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集レイアウトの表示を拡大するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanZoomInChangedDelegate(CallbackDelegate @delegate)
    {
      // Static reference that prevents collection of the zoom-in availability callback while
      // native code can still call it.
      canZoomInChangedDelegate_ = @delegate;

      // The pointer uses the calling convention declared on CallbackDelegate, which the native
      // caller must match.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集レイアウトの表示を拡大するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanZoomInChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトの前のページへ移動するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集レイアウトの前のページへ移動するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanGotoPreviousPageChangedDelegate(CallbackDelegate @delegate)
    {
      // Stored before conversion, so the previous-page callback is reachable throughout the
      // handoff to native code.
      canGotoPreviousPageChangedDelegate_ = @delegate;

      // The thunk lives only as long as the delegate; the field above is what guarantees that.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集レイアウトの前のページへ移動するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanGotoPreviousPageChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集レイアウトの次のページへ移動するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集レイアウトの次のページへ移動するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanGotoNextPageChangedDelegate(CallbackDelegate @delegate)
    {
      // Replacing the next-page callback on a repeat call leaves the earlier delegate without this
      // reference.
      canGotoNextPageChangedDelegate_ = @delegate;

      // Gives native code an address that runs the managed delegate on the caller's thread.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集レイアウトの次のページへ移動するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanGotoNextPageChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集対象種別「複数」の編集領域を自動レイアウトするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集対象種別「複数」の編集領域を自動レイアウトするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanAutoArrangeSlotsChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the auto-arrange availability callback, because native code holds only its raw
      // address.
      canAutoArrangeSlotsChangedDelegate_ = @delegate;

      // A null delegate throws here, leaving the field null and the native pointer unchanged.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集対象種別「複数」の編集領域を自動レイアウトするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanAutoArrangeSlotsChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルを削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルを削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanDeleteThumbnailChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the thumbnail-delete availability callback alive across the whole process lifetime
      // unless it is replaced.
      canDeleteThumbnailChangedDelegate_ = @delegate;

      // Converted to void* in the call below; that conversion is why the method is unsafe.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルを削除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanDeleteThumbnailChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するサムネイルのコンテキストメニューの可視状態を切り替えるコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するサムネイルのコンテキストメニューの可視状態を切り替えるコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallIsVisibleThumbnailContextMenuChangedDelegate(CallbackDelegate @delegate)
    {
      // Static storage shares the thumbnail context menu visibility callback across all link
      // instances.
      isVisibleThumbnailContextMenuChangedDelegate_ = @delegate;

      // The pointer's calling convention comes from the CallbackDelegate declaration.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するサムネイルのコンテキストメニューの可視状態を切り替えるコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallIsVisibleThumbnailContextMenuChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を縦方向・横方向とも中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域を縦方向・横方向とも中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanAlignSlotCenterChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the center-align availability callback before its address is produced and handed
      // out.
      canAlignSlotCenterChangedDelegate_ = @delegate;

      // Null throws ArgumentNullException here, and the native overload below is then never
      // called.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域を縦方向・横方向とも中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanAlignSlotCenterChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を横方向の中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域を横方向の中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanAlignSlotHorizontalCenterChangedDelegate(CallbackDelegate @delegate)
    {
      // A second install replaces the horizontal-center callback in this field, releasing the
      // earlier one from here.
      canAlignSlotHorizontalCenterChangedDelegate_ = @delegate;

      // Native calls through this pointer run the delegate on their own thread, not the WPF
      // dispatcher thread.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域を横方向の中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanAlignSlotHorizontalCenterChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域を縦方向の中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域を縦方向の中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanAlignSlotVerticalCenterChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the vertical-center availability callback reachable while native code still has its
      // address.
      canAlignSlotVerticalCenterChangedDelegate_ = @delegate;

      // The thunk's validity depends on the delegate in the field above, not on this pointer
      // value.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域を縦方向の中心揃えするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanAlignSlotVerticalCenterChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するアクションを戻す Undo コマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するアクションを戻す Undo コマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanUndoActionChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the undo availability callback in static storage, so it is shared by every window.
      canUndoActionChangedDelegate_ = @delegate;

      // A null delegate throws at this line, after the field assignment above has already taken
      // effect.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するアクションを戻す Undo コマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanUndoActionChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するアクションをやり直す Redo コマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するアクションをやり直す Redo コマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanRedoActionChangedDelegate(CallbackDelegate @delegate)
    {
      // Replacing the redo availability callback overwrites this field, and the old delegate
      // becomes collectable if nothing else references it.
      canRedoActionChangedDelegate_ = @delegate;

      // Creates the native-callable address using the convention declared on CallbackDelegate.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するアクションをやり直す Redo コマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanRedoActionChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域すべてを選択状態にするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域すべてを選択状態にするコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanSelectAllSlotChangedDelegate(CallbackDelegate @delegate)
    {
      // Keeps the select-all availability callback alive for as long as native code may invoke it.
      canSelectAllSlotChangedDelegate_ = @delegate;

      // Stored first, so no window exists in which native code holds a pointer to an unrooted
      // delegate.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域すべてを選択状態にするコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanSelectAllSlotChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用する編集領域すべての選択状態を解除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用する編集領域すべての選択状態を解除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallCanDeselectAllSlotChangedDelegate(CallbackDelegate @delegate)
    {
      // Static reference for the deselect-all availability callback, shared across all instances
      // of this class.
      canDeselectAllSlotChangedDelegate_ = @delegate;

      // Null input throws here, and the registration call after this line does not run.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用する編集領域すべての選択状態を解除するコマンドを発行可能かどうかが切り替わったときの処理のデリゲートをインストールする
      InstallCanDeselectAllSlotChangedDelegate(functionPointer.ToPointer());
    }

    /// <summary>
    /// プレゼンテーションモデルリンに使用するマウスカーソル種別が切り替わったときの処理のデリゲートをインストールする
    /// </summary>
    /// <param name="delegate">プレゼンテーションモデルリンに使用するマウスカーソル種別が切り替わったときの処理のデリゲート</param>
    public static unsafe void InstallMouseCursorTypeChangedDelegate(CallbackDelegate @delegate)
    {
      // Roots the mouse cursor type callback, which native code reaches only through the raw
      // pointer made below.
      mouseCursorTypeChangedDelegate_ = @delegate;

      // Runs the delegate on the native caller's thread; any cursor change done in the handler has
      // to deal with WPF's thread affinity itself.
      var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);

      // CNPPLMDLCORE.dll に定義されている関数を呼び出して、プレゼンテーションモデルリンに使用するマウスカーソル種別が切り替わったときの処理のデリゲートをインストールする
      InstallMouseCursorTypeChangedDelegate(functionPointer.ToPointer());
    }
  }
}
