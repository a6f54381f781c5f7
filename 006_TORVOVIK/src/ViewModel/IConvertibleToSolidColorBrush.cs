/*
 * Lets a type produce a SolidColorBrush, with the caller choosing whether the returned brush is
 * frozen.
 */
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
    public interface IConvertibleToSolidColorBrush
    {
        /// <summary>
        /// SolidColor型を取得
        /// </summary>
        /// <param name="isFreeze">凍結するか</param>
        /// <returns>SolidColor型</returns>
        SolidColorBrush ToSolidColorBrush(bool isFreeze);
    }
}
