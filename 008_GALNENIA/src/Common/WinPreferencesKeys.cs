/*
 * Holds preference key strings as constants, and its private constructor blocks instances.
 */
namespace GALNENIA.Common
{
    public class WinPreferencesKeys
    {
        private WinPreferencesKeys()
        {
        }

        // メインウィンドウの位置とサイズ
        public const string KeyRestoreMainWindowFrame = "MainWindowFrame";
    }
}
