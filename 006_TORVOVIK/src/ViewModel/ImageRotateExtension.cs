/*
 * Converts ImageRotate values to rotation angles in degrees through a fixed four-entry lookup
 * table.
 */
using System.Collections.Generic;

namespace TORVOVIK.ViewModel
{
    internal static class ImageRotateExtension
    {
        #region member ImageRotateMap
        /// <summary>
        ///ImageRotateMap.
        /// </summary>
        private static readonly IReadOnlyDictionary<ImageRotate, int> ImageRotateMap = new Dictionary<ImageRotate, int>()
        {
            {ImageRotate.ROTATE_0, 0},
            {ImageRotate.ROTATE_90, 90},
            {ImageRotate.ROTATE_180, 180},
            {ImageRotate.ROTATE_270, 270},
        };
        #endregion

        #region ToRotate
        /// <summary>
        /// I/Fデータ形式→ 回転角度(度)　変換.
        /// </summary>
        /// <param name="value">ImageRotate</param>
        /// <returns>int image rotate value</returns>
        internal static int ToRotate(this ImageRotate value)
        {
            // The indexer throws KeyNotFoundException for any value outside the table, such as an
            // undefined number cast to ImageRotate; ROTATE_90 returns 90.
            return ImageRotateMap[value];
        }
        #endregion
    }
}
