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

    /// <summary>
    /// プレビュー右クリックメニュー種別
    /// </summary>
    enum PresentWindowMenuConst
    {
        /// <summary>
        /// The value is the Type that a native menu item holds; MenuItemViewModel maps it to the
        /// item's caption.
        /// </summary>
        CREATE_IMAGESLOT = 0,
        IMAGE_ARRANGEMENT,
        CREATE_TEXTSLOT,
        DELETE,
        COPY,
        PASTE,
        ROTATE,
        ROTATE_RIGHT,
        ROTATE_LEFT,
        EDIT_SLOT_ORDER,
        BRING_TO_FRONT,
        SEND_TO_BACK,
        ARRANGE,
        LAYOUT_ALIGNMENT,
        LAYOUT_ALIGNMENT_CENTER,
        LAYOUT_ALIGNMENT_HCENTER,
        LAYOUT_ALIGNMENT_VCENTER
    }
}
