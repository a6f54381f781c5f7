namespace TORVOVIK.View.Service
{
    /// <summary>
    /// カスタムダイアログのスタイルキー
    /// </summary>
    public static class DialogStyleKey
    {
        /// <summary>
        /// 「リサイズ可」,「ダーク」
        /// </summary>
        public const string RESIZE_DARK_DIALOG_STYLE
            = "ResizeDarkDialogStyle";

        /// <summary>
        /// 「リサイズ可」,「閉じるボタンなし」,「最大化ボタンなし」,「ダーク」
        /// </summary>
        public const string NO_CAPTION_BUTTON_RESIZE_DARK_DIALOG_STYLE
            = "NoCloseButtonResizeDarkDialogStyle";

        /// <summary>
        /// 「リサイズ不可」,「最大化ボタンなし」,「ダーク」
        /// </summary>
        public const string NO_RESIZE_DARK_DIALOG_STYLE
            = "NoResizeDarkDialogStyle";

        /// <summary>
        /// 「リサイズ可」,「デフォルトカラー」
        /// </summary>
        public const string RESIZE_DEFAULT_DIALOG_STYLE
            = "ResizeDefaultDialogStyle";

        /// <summary>
        /// 「リサイズ不可」,「最大化ボタンなし」,「デフォルトカラー」
        /// </summary>
        public const string NO_RESIZE_DEFAULT_DIALOG_STYLE
            = "NoResizeDefaultDialogStyle";

        /// <summary>
        /// 「リサイズ可」,「閉じるボタンなし」,「最大化ボタンなし」,「デフォルトカラー」
        /// </summary>
        public const string NO_CAPTION_BUTTON_RESIZE_DEFAULT_DIALOG_STYLE
            = "NoCaptionButtonResizeDefaultDialogStyle";

        /// <summary>
        /// 「リサイズ不可」,「閉じるボタンなし」,「最大化ボタンなし」,「デフォルトカラー」
        /// </summary>
        public const string NO_CAPTION_BUTTON_NORESIZE_DEFAULT_DIALOG_STYLE
            = "NoCaptionButtonNoResizeDefaultDialogStyle";

        /// <summary>
        /// 最小化ボタン無効化「デフォルトカラー」
        /// </summary>
        public const string DISABLE_MINIMIZ_BUTTON_DEFAULT_DIALOG_STYLE
            = "DisableMinimizeButtonDefaultDialogStyle";
    }
}
