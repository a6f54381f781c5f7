/*
 * Describes a drawable view model: a stacking order, plus a converted destination point that
 * UpdateDstPoint updates from a display MatrixTransform.
 */
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
    public interface IDrawViewModel
    {
        Point ConvertedDstPoint { get; set; }
        int ZIndex { get; }

        /// <summary>
        /// 表示トランジション変換値を測定
        /// </summary>
        /// <param name="transform">表示トランジション</param>
        void UpdateDstPoint(MatrixTransform transform);
    }
}
