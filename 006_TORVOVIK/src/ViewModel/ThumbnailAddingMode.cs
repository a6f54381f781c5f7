namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// サムネイル追加モード
    /// </summary>
    public enum ThumbnailAddingMode
    {
        /// <summary>
        /// 末尾
        /// </summary>
        APPEND = 0,
        /// <summary>
        /// 指定したインデックス
        /// </summary>
        INSERT = 1,
        /// <summary>
        /// 追加不可
        /// </summary>
        DISABLE = 2,
    }
}
