/*
 * Adds a view-space position to a rectangle drawing item. Given a transform, it maps the item's
 * DstRect and publishes the top-left of the result as ConvertedDstPoint for the layout layer
 * editor palette.
 */
using System;
using GALNENIA.ViewModel;
using TORVOVIK.Utility;
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
    public class RectDrawViewModel : RectDrawViewModelBase, IDisposable, IRectDrawViewModel
    {
        #region local members
        //! Disposed-Flag
        private bool    isDisposed_ = false;

        /// <summary>
        /// 変換後の配置位置
        /// </summary>
        private Point convertedDstPoint_ = new Point();
        #endregion
        #region property
        // constructor
        public RectDrawViewModel(IntPtr presentationModel) : base(presentationModel)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 変換後の配置位置
        /// </summary>
        public Point ConvertedDstPoint
        {
            get
            {
                return convertedDstPoint_;
            }
            set
            {
                convertedDstPoint_ = value;
                // Raised on every set, including when the point is unchanged.
                RaisePropertyChanged("ConvertedDstPoint");
            }
        }

         //////////////////////////////////////////////////////////////////////////////
        // LayoutLayerEditor パレット用

        #region メソッド
        /// <summary>
        /// 座標変換を行い、その座標情報をUIへ通知
        /// </summary>
        /// <param name="transform"></param>
        public void UpdateDstPoint(MatrixTransform transform)
        {
            // With no DstRect or no transform, the previous ConvertedDstPoint is kept.
            if (DstRect == null || transform == null)
            {
                return;
            }
            // TransformBounds returns the axis-aligned bounds of the transformed rectangle. A rect
            // at (10,20) sized 100x50, scaled by 2, gives bounds at (20,40), so ConvertedDstPoint
            // becomes (20,40).
            var rect = transform.TransformBounds(DstRect.ToRect());
            ConvertedDstPoint = new Point(rect.Left, rect.Top);
        }
        #endregion
       #endregion
    }
}
