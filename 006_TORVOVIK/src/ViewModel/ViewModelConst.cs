namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 画像画像回転
    /// </summary>
    enum ImageRotate
    {
        /// <summary>
        /// Members count in quarter turns, so value times 90 gives degrees: ROTATE_270 is 3.
        /// </summary>
        ROTATE_0 = 0,
        ROTATE_90,
        ROTATE_180,
        ROTATE_270
    };

    /// <summary>
    /// スロット画像回転
    /// </summary>
    enum SlotContentRotate
    {
        ROTATE_0 = 0,
        ROTATE_90,
        ROTATE_180,
        ROTATE_270
    }
}
