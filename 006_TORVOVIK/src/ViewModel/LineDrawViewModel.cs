/*
 * Line view model that adds a converted destination point and a bindable Transform to
 * LineDrawViewModelBase, which supplies the pointer handling.
 */
using ELREREL;
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
    /// <summary>線</summary>
    public class LineDrawViewModel : LineDrawViewModelBase, ILineDrawViewModel
    {
        // 変換後の座標
        public Point ConvertedDstPoint { get; set; } = new Point(0, 0);

        /// <summary>コンストラクタ</summary>
        public LineDrawViewModel(System.IntPtr presentationModel) : base(presentationModel)
        {
        }

        // 変換用の Transform
        private Transform transform_;
        /// <summary>disposedされたか</summary>
        private bool isDisposed_;

        /// <summary>デストラクタでなくDisposeで以下を処理する</summary>
        protected override void Dispose(bool disposing)
        {
            // This only marks the object as disposed, because it owns nothing beyond the base;
            // base.Dispose is called on every call.
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>Transform</summary>
        public Transform Transform
        {
            get { return transform_; }
            private set
            {
                // SetProperty from the base stores the transform, and the private setter means
                // only UpdateDstPoint can change it.
                SetProperty(ref transform_, value);
            }
        }

        // Transformを更新
        public void UpdateDstPoint(MatrixTransform transform)
        {
            // Only Transform is set here; ConvertedDstPoint is not touched and stays at its
            // default origin unless set elsewhere.
            Transform = transform;
        }
    }
}
