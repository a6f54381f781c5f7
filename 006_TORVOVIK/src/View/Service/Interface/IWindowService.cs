using System.Collections.Generic;
using System.Windows;

namespace TORVOVIK.View.Service.Interface
{
    /// <summary>
    /// ウィンドウサービスインターフェース I/F
    /// </summary>
    public interface IWindowService
    {
        /// <summary>
        /// デリゲート
        /// </summary>
        IWindowServiceDelegate Delegate
        {
            get;
            set;
        }

        /// <summary>
        /// メッセージダイアログ
        /// </summary>
        /// <param name="owner">親ウィンドウ（nullを指定するとダイアログ前面で待機しない）</param>
        /// <param name="text">本文</param>
        /// <param name="caption">ウィンドウタイトル</param>
        /// <param name="button">ボタン表示</param>
        /// <param name="image">アイコン</param>
        /// <param name="defaultResult">デフォルト選択</param>
        /// <returns></returns>
        MessageBoxResult ShowDialogMessage(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult);

        /// <summary>
        /// ウィンドウファイルを開くダイアログ
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="files">選択対象ファイル群</param>
        /// <param name="filter">フィルター命令列</param>
        /// <param name="filterIndex">フィルターインデックス</param>
        /// <param name="initialDirectory">初期表示フォルダパス</param>
        /// <param name="multiSelect">複数選択可能か</param>
        /// <returns></returns>
        bool ShowOpenFileDialog(Window owner, IList<string> files, string filter, ref int filterIndex, string initialDirectory, bool multiSelect = true);

        /// <summary>
        /// ウィンドウファイルを保存するダイアログ
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="file">選択対象ファイル群</param>
        /// <param name="filter">フィルター命令列</param>
        /// <param name="filterIndex">フィルターインデックス</param>
        /// <param name="defaultFileName">デフォルトファイル名</param>
        /// <param name="defaultExt">デフォルト拡張子</param>
        /// <returns></returns>
        bool ShowSaveFileDialog(Window owner, ref string file, string filter, ref int filterIndex, string defaultFileName, string defaultExt);

        /// <summary>
        /// styleKey takes one of the DialogStyleKey names; frameAutoSaveName is passed on to the
        /// delegate so it can restore the window frame.
        /// </summary>
        Window CreateWindow(Window owner, string windowType, string title, string styleKey, object viewModel, string frameAutoSaveName);
    }

    /// <summary>
    /// Builds the concrete window for a type name, letting the service stay free of view classes.
    /// </summary>
    public interface IWindowServiceDelegate
    {
        Window CreateWindow(string windowType, string frameAutoSaveName);
    }
}
