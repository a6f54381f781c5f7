/*
 * Turns the trim-setting change notifications into one drawing collection for the view. Each
 * override first calls the base, then pushes non-null data into drawContens_ and raises
 * DrawContens so bindings re-read it. Mouse events from the view are converted by
 * EventUtiity.OnNotifyMouseEvent and forwarded with the converted data to MouseDown, MouseDrag,
 * MouseUp, MouseDragEnd or MouseLeave. Events that arrive after disposal are dropped.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using TORVOVIK.View.Interactions.Commands;
using TORVOVIK.Utility;
using GALNENIA.Utility;

namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// トリム設定ウィンドウビューモデル
    /// </summary>
    public class TrimSettingWindowViewModel : TrimSettingWindowViewModelBase, IDisposable
    {
        /// <summary>
        /// Read by every mouse handler below, so events that arrive after Dispose never reach the
        /// drawing logic.
        /// </summary>
        private bool isDisposed_;

        #region Constructor-Destructor

        public TrimSettingWindowViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
            // Created after the base constructor returns, so the collection starts empty and is
            // filled by the change-notification overrides below.
            this.drawContens_ = new GeneralDrawViewModelCollection();
        }

        /// <summary>
        /// 追加破棄処理オーバーライド
        /// </summary>
        /// <param name="disposing">(true)アンマネージ、マネージリソース双方を破棄　(false)アンマネージリソースのみ破棄</param>
        protected override void Dispose(bool disposing)
        {
            // 未破棄の場合
            if (isDisposed_ == false)
            {
                // フラグを立てる
                isDisposed_ = true;
            }

            // 基底クラスの破棄を呼び出し
            base.Dispose(disposing);
        }
        #endregion

        #region Properties

        /// <summary>
        /// 描画コンテンツ
        /// </summary>
        public GeneralDrawViewModelCollection DrawContens
        {
            // The same instance is kept for the object's whole life; changes are signalled by
            // raising DrawContens rather than by replacing it.
            get { return this.drawContens_; }
        }

        /// <summary>
        /// 拡大×回転イメージ用アフィン座標変換プロパティ変更通知メソッド
        /// </summary>
        /// <param name="affineTransform">拡大×回転イメージ用アフィン座標変換</param>
        public override void AffineTransformChanged(AffineTransformViewModel affineTransform)
        {
            // The transforms below read this.AffineTransform, not the parameter, so they depend on
            // this base call having stored the new value first.
            base.AffineTransformChanged(affineTransform);

            // On null, affineMatrixTransform_ keeps its previous transform and the drawing
            // collection is left as it is, yet AffineMatrixTransform is still announced below.
            if (affineTransform != null)
            {
                // アフィン座標変換の更新
                this.affineMatrixTransform_ = this.AffineTransform.GetMatrixTransform(false);
                // 描画用アフィン座標変換の更新
                MatrixTransform newMatrixTransform = this.AffineTransform.GetMatrixTransform(true);

                // 描画コレクションのイメージイベントに変更を加える
                this.drawContens_.UpdateAffineTransform(newMatrixTransform);
                // The collection object itself has not changed, so this notification is what makes
                // bindings pick up the new transform.
                this.RaisePropertyChanged("DrawContens");
            }

            this.RaisePropertyChanged("AffineMatrixTransform");
        }

        /// <summary>
        /// 拡大×回転イメージ用アフィン座標変換(MatrixTransform)プロパティ
        /// </summary>
        public MatrixTransform AffineMatrixTransform
        {
            // Built with GetMatrixTransform(false), unlike the transform handed to the drawing
            // collection, which uses true; null until the first non-null affine transform arrives.
            get { return this.affineMatrixTransform_; }
        }

        /// <summary>
        /// 画像描画情報変更通知メソッド
        /// </summary>
        /// <param name="imageDraw_px">画像描画情報(単位:px)</param>
        public override void ImageDraw_pxChanged(ImageDrawViewModel imageDraw_px)
        {
            base.ImageDraw_pxChanged(imageDraw_px);

            // A null image leaves the image already held by the drawing collection untouched and
            // raises no DrawContens notification.
            if (imageDraw_px != null)
            {
                // MVにイメージイベントを追加する
                this.drawContens_.SetImageData(imageDraw_px);
                this.RaisePropertyChanged("DrawContens");
            }
        }

        /// <summary>
        /// 矩形描画情報変更通知メソッド (gunit)
        /// </summary>
        /// <param name="trimRectDraws_gunit">矩形描画情報(gunit)</param>
        public override void TrimRectDraws_gunitChanged(ObservableCollection<RectDrawDoubleViewModel> trimRectDraws_gunit)
        {
            base.TrimRectDraws_gunitChanged(trimRectDraws_gunit);

            // As with the image, null keeps the rectangles already in the collection.
            if (trimRectDraws_gunit != null)
            {
                this.drawContens_.SetTrimRectDatas(trimRectDraws_gunit);
                this.RaisePropertyChanged("DrawContens");
            }
        }

        /// <summary>
        /// 補助線描画情報変更通知メソッド (gunit)
        /// </summary>
        /// <param name="trimRectLines_gunit">補助線描画情報(gunit)</param>
        public override void TrimRectLines_gunitChanged(ObservableCollection<LineDrawDoubleViewModel> trimRectLines_gunit)
        {
            base.TrimRectLines_gunitChanged(trimRectLines_gunit);

            // Null keeps the guide lines already in the collection.
            if (trimRectLines_gunit != null)
            {
                this.drawContens_.SetTrimLineDatas(trimRectLines_gunit);
                this.RaisePropertyChanged("DrawContens");
            }
        }

        /// <summary>
        /// マウス左ボタンを押下
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウスイベントクラス</param>
        public void MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // ViewModelが破棄されている場合は処理をしない
            ExecuteMouseEventHandler(() => 
            {
                // 左ボタンダウン
                EventUtiity.OnNotifyMouseEvent(sender, e, 
                    (mouseData) => 
                    { 
                        this.MouseDown(mouseData); 
                    }
                );
            }, isDisposed_);
        }

        /// <summary>
        /// マウス移動
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウスイベントクラス</param>
         public void MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
         {
             // ViewModelが破棄されている場合は処理をしない
             ExecuteMouseEventHandler(() =>
             {
                 // Every move is forwarded to MouseDrag; whether a drag is actually in progress is
                 // not checked here.
                 EventUtiity.OnNotifyMouseEvent(sender, e,
                     (mouseData) =>
                     {
                         this.MouseDrag(mouseData); //ドラッグ(押したままの移動)
                     }
                 );
             }, isDisposed_);
        }

        /// <summary>
        /// マウス左ボタンを離した
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウスイベントクラス</param>
        public void MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // ViewModelが破棄されている場合は処理をしない
            ExecuteMouseEventHandler(() =>
            {
                // 左ボタンアップ
                EventUtiity.OnNotifyMouseEvent(sender, e, 
                    (mouseData) =>
                    {
                        this.MouseUp(mouseData); 
                    }
                );
            }, isDisposed_);
        }

        /// <summary>
        /// マウスキャプチャが外れた
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウスイベントクラス</param>
        public void LostMouseCapture(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // ViewModelが破棄されている場合は処理をしない
            ExecuteMouseEventHandler(() =>
            {
                // ドラッグ終了
                EventUtiity.OnNotifyMouseEvent(sender, e,
                    (mouseData) =>
                    {
                        // Losing capture is handled like the end of a drag, through MouseDragEnd.
                        this.MouseDragEnd(mouseData); 
                    }
                );
            }, isDisposed_);
        }

        /// <summary>
        /// 描画エリアからマウスが離れた
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">マウスイベントクラス</param>
        public void MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // ViewModelが破棄されている場合は処理をしない
            ExecuteMouseEventHandler(() =>
            {
                // 左ボタンダウンによって、
                // ドラッグされていたらドラッグ終了
                // されていなかったら何もなし
                EventUtiity.OnNotifyMouseEvent(sender, e,
                    (mouseData) =>
                    {
                        // Calls the MouseLeave overload that takes the converted mouse data, not
                        // this event handler again, so there is no recursion.
                        this.MouseLeave(mouseData);
                    }
                );
            }, isDisposed_);
        }

        /// <summary>
        /// マウスイベント実行
        /// </summary>
        /// <param name="handler">マウスイベント</param>
        /// <param name="isCancel">イベントをキャンセルするかどうか</param>
        private static void ExecuteMouseEventHandler(Action handler, bool isCancel)
        {
            // isCancel is a copy of isDisposed_ taken when the event arrives, so disposal is
            // checked once per event, before the handler runs.
            if (isCancel == true)
            {
                return;
            }

            // A null handler is ignored, so nothing is thrown.
            if (handler != null)
            {
                handler();
            }
        }

        #endregion

        #region 描画コンテンツ

        // 描画コンテンツ
        private GeneralDrawViewModelCollection drawContens_;

        // マウス座標変換
        private MatrixTransform affineMatrixTransform_;
        #endregion
    }
}
