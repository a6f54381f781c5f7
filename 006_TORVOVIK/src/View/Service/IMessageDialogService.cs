namespace TORVOVIK.View.Service
{
    /// <summary>
    /// ダイアログ結果
    /// </summary>
    public enum MessageDialogResult
    {
        /// <summary>
        /// NONE comes first, so an unset result defaults to it rather than OK.
        /// </summary>
        NONE,
        OK,
        CANCEL,
    }

    /// <summary>
    /// メッセージダイアログ種別
    /// </summary>
    public enum MessageDialogType
    {
        /// <summary>
        /// OKボタン
        /// </summary>
        OK,
        /// <summary>
        /// OKボタン,キャンセルボタン
        /// </summary>
        OK_Cancel,
    }
}
