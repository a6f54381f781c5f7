/*
 * Holds ten shared RoutedUICommand instances for the menu. Each is created once in a static field
 * whose text and name both come from the matching CustomEventName entry, with MenuCommands as
 * owner type. The properties only return those fields, so every XAML reference and CommandBinding
 * sees the same instance. A RoutedUICommand does no work itself; executing one routes through the
 * element tree to a CommandBinding registered for that instance.
 */
using System.Windows.Input;

namespace TORVOVIK.View.Interactions.Commands
{
    /// <summary>
    /// メニュー コマンド一覧
    /// </summary>
    public static class MenuCommands
    {
        /// <summary>
        /// 画像ファイルを開く コマンド
        /// </summary>
        public static RoutedUICommand OpenFile
        {
            // OpenFile returns the field built from CustomEventName.MenuOpenImageFile, so its text
            // and name are that entry's Name, not "OpenFile".
            get { return openImageFileCommand; }
        }

        /// <summary>
        /// その他設定 コマンド
        /// </summary>
        public static RoutedUICommand OtherSettings
        {
            // Backed by the MenuOtherSetting entry; the property name is plural while the entry
            // name is singular.
            get { return otherSettingsCommand; }
        }

        /// <summary>
        /// 印刷 コマンド
        /// </summary>
        public static RoutedUICommand Print
        {
            // Backed by the MenuPrint entry; a MenuItem using this command with no Header shows
            // that entry's Name as its text.
            get { return printCommand; }
        }

        /// <summary>
        /// 終了 コマンド
        /// </summary>
        public static RoutedUICommand Close
        {
            // A static routed command, separate from Window.Close; it does nothing until a
            // CommandBinding for it handles the routed event.
            get { return closeCommand; }
        }

        /// <summary>
        /// ユーザー用印刷コントロールを開く コマンド
        /// </summary>
        public static RoutedUICommand OpenUserPrintPanel
        {
            // Backed by the MenuOpenUserPrintPanel entry and distinct from Print, so each one
            // needs its own CommandBinding.
            get { return openUserPrintPanelCommand; }
        }

        /// <summary>
        /// サムネイルコントロールを開く コマンド
        /// </summary>
        public static RoutedUICommand OpenThumbnailPanel
        {
            // Backed by the MenuOpenThumbnailPanel entry; the same object is returned on every
            // access.
            get { return openThumbnailPanelCommand; }
        }

        /// <summary>
        /// 検索トピック開く コマンド
        /// </summary>
        public static RoutedUICommand SearchTopic
        {
            // Backed by the MenuSearchTopic entry.
            get { return searchTopicCommand; }
        }

        /// <summary>
        /// バージョン情報 コマンド
        /// </summary>
        public static RoutedUICommand VersionInfo
        {
            // Backed by the MenuVersionInfo entry.
            get { return versionInfoCommand; }
        }
        
        /// <summary>
        /// すべて選択 コマンド
        /// </summary>
        public static RoutedUICommand SelectAll
        {
            // SelectAll returns the field built from CustomEventName.MenuSelectAll. It is this
            // class's own command, not ApplicationCommands.SelectAll, so bindings to the built-in
            // command do not handle it.
            get { return selectAllPictureCommand; }
        }
        
        /// <summary>
        /// すべて解除 コマンド
        /// </summary>
        public static RoutedUICommand ClearAll
        {
            // ClearAll returns the field built from CustomEventName.MenuClearAll.
            get { return clearSelectPictureCommand; }
        }

        /// <summary>
        /// 画像ファイルを開く コマンド
        /// </summary>
        private static RoutedUICommand openImageFileCommand = new RoutedUICommand(
            CustomEventName.MenuOpenImageFile.Name,
            CustomEventName.MenuOpenImageFile.Name,
            typeof(MenuCommands));

        /// <summary>
        /// その他設定 コマンド
        /// </summary>
        private static RoutedUICommand otherSettingsCommand = new RoutedUICommand(
            CustomEventName.MenuOtherSetting.Name,
            CustomEventName.MenuOtherSetting.Name,
            typeof(MenuCommands));

        /// <summary>
        /// 印刷 コマンド
        /// </summary>
        private static RoutedUICommand printCommand = new RoutedUICommand(
            CustomEventName.MenuPrint.Name,
            CustomEventName.MenuPrint.Name,
            typeof(MenuCommands));

        /// <summary>
        /// 終了 コマンド
        /// </summary>
        private static RoutedUICommand closeCommand = new RoutedUICommand(
            CustomEventName.MenuClose.Name,
            CustomEventName.MenuClose.Name,
            typeof(MenuCommands));

        /// <summary>
        /// ユーザー用印刷コントロールを開く コマンド
        /// </summary>
        private static RoutedUICommand openUserPrintPanelCommand = new RoutedUICommand(
            CustomEventName.MenuOpenUserPrintPanel.Name,
            CustomEventName.MenuOpenUserPrintPanel.Name,
            typeof(MenuCommands));


        /// <summary>
        /// サムネイルコントロールを開く コマンド
        /// </summary>
        private static RoutedUICommand openThumbnailPanelCommand = new RoutedUICommand(
            CustomEventName.MenuOpenThumbnailPanel.Name,
            CustomEventName.MenuOpenThumbnailPanel.Name,
            typeof(MenuCommands));

        /// <summary>
        /// 検索トピック開く コマンド
        /// </summary>
        private static RoutedUICommand searchTopicCommand = new RoutedUICommand(
            CustomEventName.MenuSearchTopic.Name,
            CustomEventName.MenuSearchTopic.Name,
            typeof(MenuCommands));

        /// <summary>
        /// バージョン情報 コマンド
        /// </summary>
        private static RoutedUICommand versionInfoCommand = new RoutedUICommand(
            CustomEventName.MenuVersionInfo.Name,
            CustomEventName.MenuVersionInfo.Name,
            typeof(MenuCommands));

        /// <summary>
        /// すべて選択 コマンド
        /// </summary>
        private static RoutedUICommand selectAllPictureCommand = new RoutedUICommand(
            CustomEventName.MenuSelectAll.Name,
            CustomEventName.MenuSelectAll.Name,
            typeof(MenuCommands));

        /// <summary>
        /// すべて解除 コマンド
        /// </summary>
        private static RoutedUICommand clearSelectPictureCommand = new RoutedUICommand(
            CustomEventName.MenuClearAll.Name,
            CustomEventName.MenuClearAll.Name,
            typeof(MenuCommands));
        
    }
}
