/*
 * Extends a text drawing item with two derived values for the layout layer editor palette.
 * ConvertedDstPoint is the top-left of DstRect after a transform. RotateAngle is mapped from the
 * integer Rotate whenever that value changes.
 */
using System;
using GALNENIA.ViewModel;
using System.Windows;
using System.Windows.Media;
using TORVOVIK.Utility;

namespace TORVOVIK.ViewModel
{
    public class TextDrawViewModel : TextDrawViewModelBase, IDisposable, ITextDrawViewModel
    {
        #region local members
        //! Disposed-Flag
        private bool    isDisposed_ = false;

        /// <summary>
        /// 変換後の配置位置
        /// </summary>
        private Point convertedDstPoint_ = new Point();

        /// <summary>
        /// レンダリング回転角度
        /// </summary>
        private int rotateAngle_ = 0;
        #endregion
        #region property
        // constructor
        public TextDrawViewModel(IntPtr presentationModel) : base(presentationModel)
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
                // Raised on every set, even when the point is unchanged.
                RaisePropertyChanged("ConvertedDstPoint");
            }
        }


        //////////////////////////////////////////////////////////////////////////////
        // LayoutLayerEditor パレット用

        /// <summary>
        /// 回転
        /// </summary>
        public override void RotateChanged(int rotate)
        {
            // The base runs first, so Rotate and its notification are updated before RotateAngle.
            base.RotateChanged(rotate);
            SlotContentRotate rotateEnumVal;
            // RotateAngle is set only when the int maps to a SlotContentRotate value; otherwise
            // the previous angle is kept. It starts at 0 and is not taken from the initial Rotate
            // copied in the base constructor, so it changes only after the first rotate callback.
            if (rotate.ToEnum(out rotateEnumVal))
            {
                RotateAngle = rotateEnumVal.ToRotate();
            }
        }

        /// <summary>
        /// レンダリング回転角
        /// </summary>
        public int RotateAngle
        {
            get
            {
                return rotateAngle_;
            }
            private set
            {
                // Private setter, so only RotateChanged assigns it.
                SetProperty(ref rotateAngle_, value);
            }
        }  
        #endregion
        #region メソッド
        /// <summary>
        /// 座標変換を行い、その座標情報をUIへ通知
        /// </summary>
        /// <param name="transform"></param>
        public void UpdateDstPoint(MatrixTransform transform)
        {
            // Without DstRect or a transform, the previous point is left in place.
            if (DstRect == null || transform == null)
            {
                return;
            }
            // Bounds of the transformed rectangle: a rect at (5,5) sized 20x10, translated by
            // (100,0), gives a point of (105,5).
            var rect = transform.TransformBounds(DstRect.ToRect());
            ConvertedDstPoint = new Point(rect.Left, rect.Top);
        }
        #endregion
    }
}
