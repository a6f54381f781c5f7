/*
 * Adds two bindable values to the preview text view model. The first is the rotation as an angle,
 * kept in step by the RotateChanged override, which the constructor also runs once. The second is
 * the top-left of the destination rectangle after a transform the caller passes to UpdateDstPoint.
 * Both setters go through SetProperty, so bound views are told of each change.
 */
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 入力用補助テキスト描画View用ViewModel
    /// </summary>
    public class PreviewTextDrawViewModel : PreviewTextDrawViewModelBase,
                                                    ITextDrawViewModel
    {
        #region 変数
        /// <summary>破棄済みフラグ。</summary>
        private bool isDisposed_ = false;
        /// <summary>変換後の配置先の点</summary>
        private System.Windows.Point convertedDstPoint_;
        /// <summary>回転角度</summary>
        private int rotateAngle_;
        #endregion
        /// <summary>
        /// 入力用補助テキスト描画View用ViewModelを初期化します。
        /// </summary>
        /// <param name="presentationModel">PresentationModelへのポインタ</param>
        public PreviewTextDrawViewModel(System.IntPtr presentationModel) :
            base(presentationModel)
        {
            // The base copies Rotate as it stands, so the angle is derived from it here.
            RotateChanged(Rotate);
        }

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">リソースを解放する場合はtrue、しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // The flag only records disposal; the base Dispose still runs on every call.
            if (isDisposed_ == false)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        public System.Windows.Point ConvertedDstPoint
        {
            get { return convertedDstPoint_; }
            set { this.SetProperty(ref convertedDstPoint_, value); }
        }

        public int RotateAngle
        {
            get { return rotateAngle_; }
            private set { this.SetProperty(ref rotateAngle_, value); }
        }

        override public void RotateChanged(int rotate)

        {
            base.RotateChanged(rotate);
            // The base handling runs first; when rotate maps to no SlotContentRotate value,
            // RotateAngle keeps its previous value.
            if (rotate.ToEnum<SlotContentRotate>(out SlotContentRotate rotateEnum))
            {
                this.RotateAngle = SlotContentRotateExtension.ToRotate(rotateEnum);
            }
        }

        public void UpdateDstPoint(System.Windows.Media.MatrixTransform transform)
        {
            // With no destination rectangle or no transform, ConvertedDstPoint stays as it was.
            if (DstRect == null || transform == null)
            {
                return;
            }

            // TransformBounds gives the axis-aligned box around the transformed rectangle, so
            // under a rotation its top-left need not be a corner of the rectangle itself.
            Rect transformRect = transform.TransformBounds(DstRect.ToRect());

            // 左上の点
            var tlPoint = new Point() { X = transformRect.Left, Y = transformRect.Top };
            this.ConvertedDstPoint = tlPoint;
        }
    }
}
