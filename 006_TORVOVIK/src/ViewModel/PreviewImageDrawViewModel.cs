/*
 * Derives display values for one preview image from the state its base class mirrors: the cropped
 * bitmap in PreviewImage, the clip geometry of the draw filter, the rotation angle, and the center
 * and top-left of the transformed destination rectangle. Each of the four overrides first stores
 * the new value through the base, then recomputes from the stored state. UpdateDstPoint is driven
 * from outside with a transform. JudgeIsShowToolTip refreshes the information items through the
 * base command before reporting whether a tooltip has anything to show.
 */
using TORVOVIK.Utility;
using TORVOVIK.View.Interactions.Commands;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// プレビューの画像描画情報を扱うビューモデルです。
    /// </summary>
    public class PreviewImageDrawViewModel : PreviewImageDrawViewModelBase, IImageDrawViewModel, IToolTipContext
    {
        #region コンストラクタ

        /// <summary>
        /// プレビューの画像描画情報を扱うビューモデルのインスタンスを生成します。
        /// </summary>
        /// <param name="presentationModel">プレゼンテーションモデル</param>
        public PreviewImageDrawViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
            // The base copies Rotate as it stands, so the angle is derived from it here.
            RotateChanged(Rotate);
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Clears the derived geometry and preview through their setters only on the explicit path,
        /// then always hands on to the base, which clears the link and frees the callback data.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // 2回以上実行しない
            if (!isDisposed_) {
                if (disposing) {
                    // 管理対象のリソースを解放
                    this.DrawFilterGeometry = null;
                    this.PreviewImage = null;
                }
                // 管理していないリソースを解放
                // 大きなフィールドにnullを代入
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
        /// 表示変換後の画像描画位置を取得します。
        /// </summary>
        public Point ConvertedDstPoint
        {
            get {
                return convertedDstPoint_;
            }
            // Raises the change notification on every assignment, with no check for an equal
            // point.
            set {
                convertedDstPoint_ = value;
                this.RaisePropertyChanged("ConvertedDstPoint");
            }
        }
        private Point convertedDstPoint_;

        /// <summary>
        /// 回転角を取得します。
        /// </summary>
        public int RotateAngle
        {
            get {
                return rotateAngle_;
            }
            private set {
                this.SetProperty(ref rotateAngle_, value, "RotateAngle");
            }
        }
        private int rotateAngle_;

        /// <summary>
        /// 描画フィルターの領域ジオメトリを取得します。
        /// </summary>
        public Geometry DrawFilterGeometry
        {
            get {
                return drawFilterGeometry_;
            }
            private set {
                this.SetProperty(ref drawFilterGeometry_, value, "DrawFilterGeometry");
            }
        }
        private Geometry drawFilterGeometry_;

        /// <summary>
        /// 描画座標の中心X座標を取得します。
        /// </summary>
        public double CenterX
        {
            get {
                return centerX_;
            }
            private set {
                this.SetProperty(ref centerX_, value, "CenterX");
            }
        }
        private double centerX_;

        /// <summary>
        /// 描画座標の中心Y座標を取得します。
        /// </summary>
        public double CenterY
        {
            get {
                return centerY_;
            }
            private set {
                this.SetProperty(ref centerY_, value, "CenterY");
            }
        }
        private double centerY_;
        /// <summary>
        /// プレビュー時の画像データを取得します。
        /// </summary>
        public BitmapSource PreviewImage
        {
            get {
                return previewImage_;
            }
            private set {
                this.SetProperty(ref previewImage_, value, "PreviewImage");
            }
        }
        private BitmapSource previewImage_;

        public override void RotateChanged(int rotate)
        {
            base.RotateChanged(rotate);
            ImageRotate angle;
            // The angle changes only when ToEnum accepts the raw value; otherwise RotateAngle
            // keeps its previous angle while the base Rotate already holds the new raw value.
            if (rotate.ToEnum(out angle)) {
                RotateAngle = angle.ToRotate();
            }
        }

        /// <summary>
        /// 描画座標を更新します。
        /// </summary>
        /// <param name="transform">回転・反転</param>
        public void UpdateDstPoint(MatrixTransform transform)
        {
            // With no destination rectangle or no transform, the centers and the point keep their
            // previous values.
            if (DstRect == null || transform == null) {
                return;
            }

            // Example: a 100 by 50 rectangle at (10,20) under the matrix M11 0, M12 1, M21 -1, M22
            // 0 has bounds at left -70, top 10, width 50, height 100, giving CenterX 25, CenterY
            // 50 and ConvertedDstPoint (-70,10).
            Rect dstTransformBounds = transform.TransformBounds(DstRect.ToRect());
            this.CenterX = dstTransformBounds.Width / 2;
            this.CenterY = dstTransformBounds.Height / 2;
            this.ConvertedDstPoint = new Point(dstTransformBounds.Left, dstTransformBounds.Top);
        }

        public override void DrawFilterChanged(DrawFilterInfoViewModel drawFilter)
        {
            base.DrawFilterChanged(drawFilter);
            // The check reads the stored filter, so a null argument clears nothing: the geometry
            // built for the previous filter stays in place.
            if (DrawFilter == null || DrawFilter.DrawAreaRect == null) {
                return;
            }
            // The geometry is built from DstRect as it stands now; a later DstRect change on its
            // own does not rebuild it.
            this.DrawFilterGeometry = DrawFilter.GetGeometry(DstRect, true);
        }

        public override void ImageDataChanged(BitmapSource imageData)
        {
            base.ImageDataChanged(imageData);
            // The new image is cropped with the current SrcRect and assigned even when the crop is
            // null, unlike in SrcRectChanged.
            this.PreviewImage = EditImageUtility.CreateCropImage(imageData, SrcRect, false);
        }

        public override void SrcRectChanged(RectViewModel srcRect)
        {
            base.SrcRectChanged(srcRect);
            // Crops the stored image with the new source rectangle; a null crop leaves the
            // previous preview displayed.
            BitmapSource cropImage = EditImageUtility.CreateCropImage(ImageData, srcRect, true);
            if (cropImage != null) {
                this.PreviewImage = cropImage;
            }
        }

        /// <summary>
        /// 情報表示アイテムの更新、およびツールチップ表示可否の判定を行います。
        /// </summary>
        /// <returns>ツールチップ表示可ならtrue、不可ならfalse</returns>
        public bool JudgeIsShowToolTip()
        {
            // A missing command, or one that reports it cannot run, yields false without
            // refreshing the items.
            if (UpdateInformationDisplayItemsCommand?.CanExecute(null) != true) {
                return false;
            }

            // ツールチップのアイテム更新
            UpdateInformationDisplayItemsCommand.Execute(null);

            // 表示するアイテムがなければ表示不可
            if (InformationDisplayItems == null || InformationDisplayItems.Count <= 0) {
                return false;
            }

            // Reaching here means the collection read after Execute holds at least one item.
            return true;
        }

        /// <summary>
        /// 情報表示アイテムを取得します。
        /// </summary>
        public object ToolTipContent
        {
            get {
                // Hands the collection itself to the tooltip; after disposal it is null.
                return InformationDisplayItems;
            }
        }
    }
}
