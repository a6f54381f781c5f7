/*
 * Converts SlotContentRotate values to angles in degrees using a fixed table of four quarter
 * turns.
 */
using System.Collections.Generic;

namespace TORVOVIK.ViewModel
{
    internal static class SlotContentRotateExtension
    {
        #region member SlotContentRotateMap
        /// <summary>
        ///SlotContentRotateMap.
        /// </summary>
        private static readonly IReadOnlyDictionary<SlotContentRotate, int> SlotContentRotateMap = new Dictionary<SlotContentRotate, int>()
        {
            {SlotContentRotate.ROTATE_0, 0},
            {SlotContentRotate.ROTATE_90, 90},
            {SlotContentRotate.ROTATE_180, 180},
            {SlotContentRotate.ROTATE_270, 270},
        };
        #endregion

        #region ToRotate
        /// <summary>
        /// I/Fデータ形式→ 回転角度(度)　変換.
        /// </summary>
        /// <param name="value">SlotContentRotate</param>
        /// <returns>int image rotate value</returns>
        internal static int ToRotate(this SlotContentRotate value)
        {
            // Values missing from the table, for example an undefined number cast to
            // SlotContentRotate, throw KeyNotFoundException; ROTATE_180 returns 180.
            return SlotContentRotateMap[value];
        }
        #endregion
    }
}
