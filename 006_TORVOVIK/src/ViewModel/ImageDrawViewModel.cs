/*
 * Adds view-side values on top of the presentation-model mirror in the base class. It turns the
 * integer rotate code into a rotation angle and derives a loading flag from the request status. It
 * also maps DstRect through a MatrixTransform to get the on-screen top-left point and the half
 * width and half height used as the centre. UpdateDstPoint is called by DrawViewModelCollection
 * whenever the item is added or the transform changes.
 */
using GALNENIA.ViewModel;
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel {
    /// <summary>
    /// ビューモデル
    /// </summary>
    public class
    ImageDrawViewModel
    : ImageDrawViewModelBase, System.IDisposable, IImageDrawViewModel {
        /// <summary>
        /// Dispose済みか
        /// </summary>
        private bool isDisposed_;
        /// <summary>
        /// 変換後の描画位置
        /// </summary>
        private Point convertedDstPoint_;
        /// <summary>
        /// 回転角度
        /// </summary>
        private int rotateAngle_;
        /// <summary>
        /// 変換後の画像の中心
        /// </summary>
        private double centerX_;
        /// <summary>
        /// 変換後の画像の中心
        /// </summary>
        private double centerY_;

        /// <summary>
        /// True only while RequestStatus equals 1; set in RequestStatusChanged.
        /// </summary>
        private bool isLoading_;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデルへのポインタ(IntPtr)</param>
        public
        ImageDrawViewModel(System.IntPtr presentationModel)
        : base(presentationModel) {
        }

        /// <summary>
        /// Dispose時に処理を実行する
        /// </summary>
        /// <param name="disposing">マネージドリソースの解放:true</param>
        protected override void
        Dispose(bool disposing) {
            // Only marks this level as disposed. Releasing the callback data and the link is left
            // to the base, which keeps its own flag.
            if (!isDisposed_) {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
            
        }

        public override void
        RotateChanged(int rotate) {
            // The base stores the raw code and raises Rotate before the angle is derived from it.
            base.RotateChanged(rotate);

            ImageRotate imageRotate;
            // If the code does not convert to ImageRotate, RotateAngle keeps its previous value.
            if (rotate.ToEnum(out imageRotate)) {
                RotateAngle = imageRotate.ToRotate();
            }
        }

        #region プロパティ(ViewModel⇔View)

        /// <summary>
        /// 変換後の描画位置を取得/設定する
        /// </summary>
        public Point
        ConvertedDstPoint {
            get {
                return convertedDstPoint_;
            }
            set {
                convertedDstPoint_ = value;
                RaisePropertyChanged("ConvertedDstPoint");
            }
        }
        /// <summary>
        /// 回転角度を取得する
        /// </summary>
        public int
        RotateAngle {
            get {
                return rotateAngle_;
            }
            private set {
                SetProperty(ref rotateAngle_, value, "RotateAngle");
            }
        }

        /// <summary>
        /// 変換後の画像の中心
        /// </summary>
        public double
        CenterX {
            get {
                return centerX_;
            }
        }
        /// <summary>
        /// 変換後の画像の中心
        /// </summary>
        public double
        CenterY {
            get {
                return centerY_;
            }
        }

        /// <summary>
        /// 読み込み中
        /// </summary>
        public bool
        IsLoading {
            get {
                return isLoading_;
            }
        }

        #endregion

        public override void
        RequestStatusChanged(int requestStatus) {
            base.RequestStatusChanged(requestStatus);
            // Any status other than 1 clears the flag. IsLoading is raised on every call, even
            // when the value did not change.
            isLoading_ = requestStatus == 1;
            RaisePropertyChanged("IsLoading");
        }

        /// <summary>
        /// 行列を更新する
        /// </summary>
        /// <param name="transform">行列</param>
        public void
        UpdateDstPoint(MatrixTransform transform) {
            // Without a rectangle or a transform, the centre and point from the last successful
            // call are kept.
            if (DstRect == null || transform == null) {
                return;
            }
            // TransformBounds returns the axis-aligned box of the transformed rectangle. For
            // example, a scale of 2 on DstRect (10,20,100,50) gives (20,40,200,100), so CenterX is
            // 100, CenterY is 50 and ConvertedDstPoint is (20,40). The centre is relative to the
            // box's top-left corner, not absolute.
            var convertPoint = transform.TransformBounds(DstRect.ToRect());
            centerX_ = convertPoint.Width / 2;
            RaisePropertyChanged("CenterX");
            centerY_ = convertPoint.Height / 2;
            RaisePropertyChanged("CenterY");
            ConvertedDstPoint = new Point(convertPoint.Left, convertPoint.Top);
        }
    }
}
