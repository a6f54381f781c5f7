/*
 * Gives the layout choices and the layout-related operations fixed integer values from 0 to 5; the
 * explicit numbers keep each member's value stable if members are reordered or others are
 * inserted.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALNENIA.ViewModel
{
    public enum WinLayoutType
    {
        // カスタマイズレイアウト
        CUSTOMIZING_LAYOUT = 0,

        // 固定レイアウト
        FIXED_LAYOUT = 1,

        // ユーザ設定
        USER_SETTING_LAYOUT = 2,

        // 画像読み込み処理
        CREATE_INDEX_OPERATION = 3,

        // 印刷レイアウト設定ウィンドウ表示処理
        SET_LAYOUT_OPERATION = 4,

        // セパレータ（メニュー表示上での利用）
        SEPARATOR = 5
    }
}
