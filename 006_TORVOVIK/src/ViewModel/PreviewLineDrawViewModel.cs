/*
 * Holds the transform and start point used to draw one preview line; UpdateDstPoint receives the
 * transform from outside and stores it for binding.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// プレビュー用の直線描画情報を扱うビューモデルです。
    /// </summary>
    public partial class PreviewLineDrawViewModel : PreviewLineDrawViewModelBase, ILineDrawViewModel
    {
        #region コンストラクタ

        /// <summary>
        /// プレビュー用の直線描画情報を扱うビューモデルのインスタンスを生成します。
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデル</param>
        public PreviewLineDrawViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Has nothing of its own to release, so it only sets its flag and hands on to the base on
        /// every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // 2回以上実行しない
            if (!isDisposed_) {

                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// isDisposed_フィールドは、Dispose()が正しく実装されているかどうかのチェックヘルパーに使用されているので削除しないで下さい。
        /// </summary>
        private bool isDisposed_;
        #endregion

        /// <summary>
        /// 表示変換後の開始点座標を取得します。
        /// </summary>
        public Point ConvertedDstPoint { get; set; } = new Point(0, 0);

        /// <summary>
        /// 描画前に行う変形を取得します。
        /// </summary>
        public Transform Transform
        {
            get {
                return transform_;
            }
            private set {
                this.SetProperty(ref transform_, value, "Transform");
            }
        }
        private Transform transform_;

        /// <summary>
        /// 描画座標を更新します。
        /// </summary>
        /// <param name="transform">回転・反転</param>
        public void UpdateDstPoint(MatrixTransform transform)
        {
            // The transform is stored as passed, null included, and no point or center is derived
            // from it, unlike the image view model's method of the same name.
            Transform = transform;
        }
    }
}
