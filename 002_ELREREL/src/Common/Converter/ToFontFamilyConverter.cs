using System.Windows.Media;

namespace ELREREL.Common.Converter
{
    /// <summary>
    /// フォント名 → フォントファミリー変換
    /// public static class + method で実装します
    /// </summary>
    public static class ToFontFamilyConverter
    {
        /// <summary>
        /// 文字列をそのまま FontFamilyに代入すると、 ( Segoe UI = フォントデフォルト)
        /// と下の方に謎の文字列がくっついたフォントファミリとなってしまうので
        /// ここでケアします
        /// </summary>
        public static FontFamily FontNameToFontFamily(string fontName)
        {
            // Returns null instead of a FontFamily for an empty name.
            if (string.IsNullOrEmpty(fontName))
            {
                return null;
            }

            var convertFontFamily = new FontFamily(fontName);

            // FamilyNames does not contain the requested name when the font is not installed, so
            // null is returned instead of a fallback family.
            if (convertFontFamily.FamilyNames.Values.Contains(fontName) == false)
            {
                return null;
            }

            return convertFontFamily;
        }
    }
}
