/*
 * Static bridge that lets the presentation layer open file dialogs through a window service.
 * Initialize keeps the service and registers the two Show methods as delegates on
 * FileDialogPresentationModelLink. Each Show method turns the callback pointer into a parent
 * window and forwards its arguments to the service. Terminate unregisters the delegates before
 * clearing the service. While no service is stored, both Show methods return false without showing
 * anything.
 */
using GALNENIA.ViewModel;
using System;
using System.Collections.Generic;

namespace TORVOVIK.ViewModel {
    /// <summary>
    /// ファイルダイアログ用ビューモデルクラス
    /// </summary>
    public class
    FileDialogViewModel {
        /// <summary>
        /// ウィンドウサービス
        /// </summary>
        private static TORVOVIK.View.Service.Interface.IWindowService windowService_;

        /// <summary>
        /// ファイルを開くダイアログを表示する
        /// </summary>
        /// <param name="parentWindowCallbackData">親ウィンドウコールバックデータポインタ</param>
        /// <param name="files">選択されたパス</param>
        /// <param name="filter">フィルタ文字列</param>
        /// <param name="filterIndex">選択されたフィルタ</param>
        /// <param name="initialDirectory">初回フォルダ</param>
        /// <param name="multiSelect">true:複数選択可能 false:複数選択不可能</param>
        /// <returns>true:選択されたパスが存在する false:選択されたパスが存在しない</returns>
        public static bool
        ShowOpenFileDialog(IntPtr parentWindowCallbackData, IList<string> files, string filter, ref int filterIndex, string initialDirectory, bool multiSelect) {
            // The short-circuit && returns false without touching files or filterIndex when no
            // service is set. filterIndex is passed by ref, so the filter chosen in the dialog
            // flows back to the caller.
            return (windowService_ != null) && windowService_.ShowOpenFileDialog(TORVOVIK.Utility.ViewModelUserDataUtility.GetWindowFromCallbackData(parentWindowCallbackData), files, filter, ref filterIndex, initialDirectory, multiSelect);
        }

        /// <summary>
        /// ファイルを保存するダイアログを表示する
        /// </summary>
        /// <param name="parentWindowCallbackData">親ウィンドウコールバックデータポインタ</param>
        /// <param name="file">選択されたパス</param>
        /// <param name="filter">フィルタ文字列</param>
        /// <param name="filterIndex">選択されたフィルタ</param>
        /// <param name="defaultFileName">デフォルトファイル名</param>
        /// <param name="defaultExt">デフォルト拡張子</param>
        /// <returns>true:選択されたパスが存在する false:選択されたパスが存在しない</returns>
        public static bool
        ShowSaveFileDialog(IntPtr parentWindowCallbackData, ref string file, string filter, ref int filterIndex, string defaultFileName, string defaultExt) {
            // file and filterIndex are both passed by ref, so the path and filter chosen in the
            // dialog come back through them. Without a service both keep their incoming values.
            return (windowService_ != null) && windowService_.ShowSaveFileDialog(TORVOVIK.Utility.ViewModelUserDataUtility.GetWindowFromCallbackData(parentWindowCallbackData), ref file, filter, ref filterIndex, defaultFileName, defaultExt);
        }

        /// <summary>
        /// シングルトンのウィンドウサービスを初期化する
        /// </summary>
        /// <param name="service">ウィンドウサービス</param>
        public static void
        Initialize(TORVOVIK.View.Service.Interface.IWindowService service) {
            // Store the service before installing the delegates, so a dialog request arriving
            // right after installation already finds it.
            windowService_ = service;
            FileDialogPresentationModelLink.Initialize(
                new FileDialogPresentationModelLink.ShowOpenFileDialogDelegate(ShowOpenFileDialog),
                new FileDialogPresentationModelLink.ShowSaveFileDialogDelegate(ShowSaveFileDialog));
        }

        /// <summary>
        /// シングルトンのウィンドウサービスを終了する
        /// </summary>
        public static void
        Terminate() {
            // Unregister the delegates first, so no new dialog request is routed here once the
            // service has been cleared.
            FileDialogPresentationModelLink.Terminate();
            windowService_ = null;
        }
    }
}
