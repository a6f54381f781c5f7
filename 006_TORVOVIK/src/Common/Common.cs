/*
 * Defines enums for the window layout side, the display orientation and the text alignment. Each
 * member carries a Description attribute whose text can be read through System.ComponentModel.
 */
using System.ComponentModel;


namespace TORVOVIK.Common
{
    /// <summary>
    /// ウィンドウのレイアウト
    /// </summary>
    public enum WindowLayout
    {
        [Description("Left")]
        Left = 0,
        /// <summary>
        /// Values are explicit: Right is 2 and no member here takes 1, so casting 1 yields no named
        /// member.
        /// </summary>
        [Description("Right")]
        Right = 2,
        [Description("Bottom")]
        Bottom = 3,
    }

    /// <summary>
    /// ウィンドウのレイアウト
    /// </summary>
    public enum DisplayOrientation
    {
        [Description("Horizontal")]
        Horizontal = 0,
        [Description("Vertical")]
        Vertical = 1,
    }

    /// <summary>
    /// 文字で使用する配置揃え
    /// </summary>
    public enum AlignmentCS
    {
        [Description("ALIGNMENT_LEFT")]
        LEFT = 1,
        [Description("ALIGNMENT_CENTER")]
        CENTER = 2,
        [Description("ALIGNMENT_RIGHT")]
        RIGHT = 3,
    }
}
