/*
 * Wraps a presentation model, reached through a native pointer passed to the base constructor, as
 * the WPF view model of the preview area. The overridden change handlers let the base record each
 * new drawing list or transform, then either push it into the existing DrawViewModelCollection or
 * try to build that collection through CreateDrawContens. The collection is built once, when the
 * rectangle, image and auxiliary lists are all present, and the stored offset transform is applied
 * to it. Mouse and scroll handlers forward view events, and two lazily built drag commands are
 * released in Dispose.
 */
using System;

using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TORVOVIK.ViewModel.Areas
{
    /// <summary>プレビューエリアビューモデルクラス</summary>
    public class PreviewAreaViewModel : PreviewAreaViewModelBase, System.IDisposable
    {
        /// <summary>破棄確認</summary>
        private bool isDisposed_ = false;

        /// <summary>描画要素生成確認</summary>
        private bool isCreatedDrawContens_ = false;

        /// <summary>描画要素</summary>
        private DrawViewModelCollection drawContens_ = null;

        /// <summary>アフィン変換のマトリクストランスフォーム（オフセット付き）</summary>
        private MatrixTransform affineMatrixTransformOffset_ = null;

        /// <summary>アフィン変換のマトリクストランスフォーム</summary>
        private MatrixTransform affineMatrixTransform_ = null;

        /// <summary>水平スクロールバー表示状態変数</summary>
        private bool isHorizontalScrollBarVisible_ = false;

        /// <summary>垂直スクロールバー表示状態変数</summary>
        private bool isVerticalScrollBarVisible_ = false;

        /// <summary>ドラッグ中コマンド</summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand draggingOverCommand_ = null;

        /// <summary>ドロップ処理採用コマンド</summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand acceptDropCommand_ = null;

        #region コンストラクタ・デストラクタ

        /// <summary>コンストラクタ</summary>
        /// <param name="presentationModel">参照するPSPのビューモデルへのポインタ</param>
        public PreviewAreaViewModel(System.IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>デストラクタ実装</summary>
        /// <param name="disposing">破棄要求フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // まだ破棄していない場合
            if (!isDisposed_)
            {
                // Only an explicit Dispose releases the two commands; the disposed flag is set
                // either way, so a second call does nothing here.
                if (disposing)
                {
                    // The commands exist only after their getters ran once, so either may still be
                    // null; after nulling, a later getter call would build a fresh command.
                    if (draggingOverCommand_ != null)
                    {
                        draggingOverCommand_.Dispose();
                        draggingOverCommand_ = null;
                    }
                    if (acceptDropCommand_ != null)
                    {
                        acceptDropCommand_.Dispose();
                        acceptDropCommand_ = null;
                    }
                }
                // 破棄済み設定
                isDisposed_ = true;
            }

            // The base Dispose runs on every call, including a repeated one after isDisposed_ is
            // already set.
            base.Dispose(disposing);
        }
        #endregion

        #region 公開プロパティ
        /// <summary>描画要素変数取得</summary>
        public DrawViewModelCollection DrawContens
        {
            // Stays null until CreateDrawContens has built the collection; each later refresh
            // raises a change notice for this name, so bindings reread it.
            get { return drawContens_; }
        }

        /// <summary>マトリクストランスフォーム取得</summary>
        public MatrixTransform AffineMatrixTransform
        {
            // This is the variant without offset; the offset variant is not exposed and goes only
            // to DrawContens. Both remain null until an affine transform first arrives.
            get { return affineMatrixTransform_; }
        }

        /// <summary>水平スクロールバー表示状態変数</summary>
        public bool IsHorizontalScrollBarVisible
        {
            get { return isHorizontalScrollBarVisible_; }
            // Written only by DrawArea_gunitChanged, which compares the drawing area with the
            // display area.
            set { SetProperty(ref isHorizontalScrollBarVisible_, value, "IsHorizontalScrollBarVisible"); }
        }

        /// <summary>垂直スクロールバー表示状態変数</summary>
        public bool IsVerticalScrollBarVisible
        {
            get { return isVerticalScrollBarVisible_; }
            set { SetProperty(ref isVerticalScrollBarVisible_, value, "IsVerticalScrollBarVisible"); }
        }

        #endregion

        #region 通知イベント
        /// <summary>m座標系→v座標系のアフィン変換プロパティの変更ハンドラ</summary>
        /// <param name="affine_MtoV">m座標系→v座標系のアフィン変換プロパティ</param>
        public override void Affine_MtoVChanged(
            AffineTransformViewModel affine_MtoV)
        {
            // The base handler runs first, and the two transforms below are then read from the
            // Affine_MtoV property rather than from the argument.
            base.Affine_MtoVChanged(affine_MtoV);

            if (affine_MtoV != null)
            {
                // The flag picks the variant: false gives the plain transform bound to the view,
                // true the offset one used for the drawing elements.
                affineMatrixTransform_ = Affine_MtoV.GetMatrixTransform(false);
                affineMatrixTransformOffset_ = Affine_MtoV.GetMatrixTransform(true);

                // AffineTransformが変更された時は、DrawContensのAffineTransformも変更されていると考えられるので、その通知を出力する
                if (drawContens_ != null)
                {
                    // Once the contents exist they take the offset transform here; before that,
                    // CreateDrawContens applies whatever offset transform is stored when it builds
                    // them.
                    drawContens_.UpdateAffineTransform(affineMatrixTransformOffset_);
                    RaisePropertyChanged("DrawContens");
                }
            }
            // Raised even when the argument is null, in which case both stored transforms keep
            // their earlier values.
            RaisePropertyChanged("AffineMatrixTransform");
        }

        /// <summary>m座標系の画像描画パラメータ列プロパティの変更ハンドラ</summary>
        /// <param name="previewImageDraws_mm">m座標系の画像描画パラメータ列プロパティ</param>
        public override void PreviewImageDraws_mmChanged(
            ObservableCollection<PreviewImageDrawViewModel> previewImageDraws_mm)
        {
            // Every list handler below keeps the same order: the base stores the list, existing
            // contents receive it, then CreateDrawContens is tried, which returns at once after
            // the first build. The ObservableCollection constructor copies the elements, so items
            // added later to the source list are not seen by the contents.
            base.PreviewImageDraws_mmChanged(previewImageDraws_mm);

            // 現在のUIに設定されているAffineTransformを引き継ぐ
            if (drawContens_ != null)
            {
                // 継承初期化データを生成し、コンストラクタに渡して初期化する
                drawContens_.SetImageDatas(new ObservableCollection<IImageDrawViewModel>(previewImageDraws_mm));
                RaisePropertyChanged("DrawContens");
            }
            // Text is not one of the lists CreateDrawContens waits for, so a text change alone
            // never completes the build; a missing text list becomes an empty one there.
            CreateDrawContens();
        }

        /// <summary>m座標系の文字列描画パラメータ列プロパティの変更ハンドラ</summary>
        /// <param name="previewTextDraws_mm">m座標系の文字列描画パラメータ列プロパティ</param>
        public override void PreviewTextDraws_mmChanged(
            ObservableCollection<PreviewTextDrawViewModel> previewTextDraws_mm)
        {
            base.PreviewTextDraws_mmChanged(previewTextDraws_mm);

            // 現在のUIに設定されているAffineTransformを引き継ぐ
            if (drawContens_ != null)
            {
                // 継承初期化データを生成し、コンストラクタに渡して初期化する
                drawContens_.SetTextDatas(new ObservableCollection<ITextDrawViewModel>(previewTextDraws_mm));
                RaisePropertyChanged("DrawContens");
            }
            CreateDrawContens();
        }

        /// <summary>m座標系の矩形描画パラメータ列プロパティの変更ハンドラ</summary>
        /// <param name="previewRectDraws_mm">m座標系の矩形描画パラメータ列プロパティ</param>
        public override void PreviewRectDraws_mmChanged(
            ObservableCollection<PreviewRectDrawViewModel> previewRectDraws_mm)
        {
            base.PreviewRectDraws_mmChanged(previewRectDraws_mm);

            // 現在のUIに設定されているAffineTransformを引き継ぐ
            if (drawContens_ != null)
            {
                // 継承初期化データを生成し、コンストラクタに渡して初期化する
                drawContens_.SetRectDatas(new ObservableCollection<IRectDrawViewModel>(previewRectDraws_mm));
                RaisePropertyChanged("DrawContens");
            }
            CreateDrawContens();
        }

        /// <summary>g単位系の補助描画描画パラメータ列プロパティの変更ハンドラ</summary>
        /// <param name="auxiliaryDraws_gunit">g単位系の補助描画描画パラメータ列プロパティ</param>
        public override void AuxiliaryDraws_gunitChanged(ObservableCollection<RectDrawDoubleViewModel> auxiliaryDraws_gunit)
        {
            base.AuxiliaryDraws_gunitChanged(auxiliaryDraws_gunit);

            // 現在のUIに設定されているAffineTransformを引き継ぐ
            if (drawContens_ != null)
            {
                // Unlike the m-coordinate lists, the auxiliary list is handed over as is, without
                // a typed copy.
                drawContens_.SetAuxiliaryDatas(auxiliaryDraws_gunit);
                RaisePropertyChanged("DrawContens");
            }
            CreateDrawContens();
        }

        /// <summary>g単位系のアイコン描画描画パラメータ列プロパティの変更ハンドラ</summary>
        /// <param name="iconDraws_gunit">g単位系のアイコン描画描画パラメータ列プロパティ</param>
        public override void IconDraws_gunitChanged(ObservableCollection<IconDrawViewModel> iconDraws_gunit)
        {
            base.IconDraws_gunitChanged(iconDraws_gunit);

            // 現在のUIに設定されているAffineTransformを引き継ぐ
            if (drawContens_ != null)
            {
                // The icon list is also not required for creation, so it may still be null when
                // CreateDrawContens passes it to the constructor.
                drawContens_.SetIconDatas(iconDraws_gunit);
                RaisePropertyChanged("DrawContens");
            }
            CreateDrawContens();
        }

        /// <summary>m座標系の線描画パラメータ列プロパティの変更ハンドラ</summary>
        /// <param name="previewLineDraws_mm">m座標系の線描画パラメータ列プロパティ</param>
        public override void PreviewLineDraws_mmChanged(
            ObservableCollection<PreviewLineDrawViewModel> previewLineDraws_mm)
        {
            base.PreviewLineDraws_mmChanged(previewLineDraws_mm);

            // 現在のUIに設定されているAffineTransformを引き継ぐ
            if (drawContens_ != null)
            {
                // 継承初期化データを生成し、コンストラクタに渡して初期化する
                drawContens_.SetLineDatas(new ObservableCollection<ILineDrawViewModel>(previewLineDraws_mm));
                RaisePropertyChanged("DrawContens");
            }
            CreateDrawContens();
        }

        /// <summary>g単位系のwindows系の矩形描画パラメータプロパティの変更ハンドラ</summary>
        /// <param name="drawArea_gunit">g単位系の矩形描画パラメータプロパティ</param>
        public override void DrawArea_gunitChanged(RectDoubleViewModel drawArea_gunit)
        {
            base.DrawArea_gunitChanged(drawArea_gunit);

            // With either area missing the method leaves both scroll bar flags at their previous
            // values.
            if (DisplayArea_gunit == null || drawArea_gunit == null) return;

            // The comparison is strict: a drawing height of 1200 against a display height of 800
            // shows the vertical bar, while a width of 800 against 800 keeps the horizontal bar
            // hidden.
            IsVerticalScrollBarVisible = drawArea_gunit.Height > DisplayArea_gunit.Height;
            IsHorizontalScrollBarVisible = drawArea_gunit.Width > DisplayArea_gunit.Width;
        }

        /// <summary>g単位系の補助線描画描画パラメータ列プロパティの変更ハンドラ</summary>
        /// <param name="auxiliaryLineDraws_gunit">g単位系の補助線描画描画パラメータ列プロパティ</param>
        public override void AuxiliaryLineDraws_gunitChanged(
            ObservableCollection<LineDrawDoubleViewModel> auxiliaryLineDraws_gunit)
        {
            base.AuxiliaryLineDraws_gunitChanged(auxiliaryLineDraws_gunit);

            // 現在のUIに設定されているAffineTransformを引き継ぐ
            if (drawContens_ != null)
            {
                drawContens_.SetAuxiliaryLineDatas(auxiliaryLineDraws_gunit);
                RaisePropertyChanged("DrawContens");
            }
            CreateDrawContens();
        }

        /// <summary>g単位系の画像描画描画パラメータ列プロパティの変更ハンドラ</summary>
        /// <param name="progressDraws_gunit">g単位系の画像描画描画パラメータ列プロパティ</param>
        public override void ProgressDraws_gunitChanged(
            System.Collections.ObjectModel.ObservableCollection<ProgressImageDrawViewModel> progressDraws_gunit)
        {
            base.ProgressDraws_gunitChanged(progressDraws_gunit);

            // 現在のUIに設定されているAffineTransformを引き継ぐ
            if (drawContens_ != null)
            {
                // CreateDrawContens passes no progress list to the constructor, so progress data
                // reaches the contents only through this call once they exist.
                drawContens_.SetProgressDatas(progressDraws_gunit);
                RaisePropertyChanged("DrawContens");
            }
            CreateDrawContens();
        }

        /// <summary>描画に必要なパラメータが揃った時に描画要素を生成する</summary>
        private void CreateDrawContens()
        {
            //  描画要素を一度しか生成しない
            if (isCreatedDrawContens_)
            {
                // The flag is never cleared here, so later list changes go only through the Set
                // methods in the handlers above.
                return;
            }

            // 描画に必要なパラメータが揃ったら要素生成
            if (PreviewRectDraws_mm != null && PreviewImageDraws_mm != null && AuxiliaryDraws_gunit != null)
            {
                // Built only when the rectangle, image and auxiliary lists are all non-null; for
                // example, image and rectangle lists arriving first do nothing, and the auxiliary
                // list arriving later triggers the build. Missing text and line lists become empty
                // collections, while icon and auxiliary line lists pass through unchanged.
                drawContens_ = new DrawViewModelCollection(
                    new ObservableCollection<IImageDrawViewModel>(PreviewImageDraws_mm),
                    PreviewTextDraws_mm != null ? new ObservableCollection<ITextDrawViewModel>(PreviewTextDraws_mm) : new ObservableCollection<ITextDrawViewModel>(),
                    new ObservableCollection<IRectDrawViewModel>(PreviewRectDraws_mm),
                    AuxiliaryDraws_gunit,
                    IconDraws_gunit,
                    MenuController.LeftClickMenu,
                    PreviewLineDraws_mm != null ? new ObservableCollection<ILineDrawViewModel>(PreviewLineDraws_mm) : new ObservableCollection<ILineDrawViewModel>(),
                    AuxiliaryLineDraws_gunit);
                // The offset transform may still be null here when no affine change has arrived
                // yet; Affine_MtoVChanged supplies it later.
                drawContens_.UpdateAffineTransform(affineMatrixTransformOffset_);
                RaisePropertyChanged("DrawContens");
                // Set last, after the notice, so the build and the notice run only once.
                isCreatedDrawContens_ = true;
            }
        }
        #endregion

        #region UI操作ハンドラ
        /// <summary>左ボタン押下イベントハンドラ</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void MouseLeftButtonDown(System.Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Each mouse handler passes sender and event arguments together with one target method
            // to EventUtiity.OnNotifyMouseEvent.
            TORVOVIK.Utility.EventUtiity.OnNotifyMouseEvent(sender, e, MouseClick);
            return;
        }

        /// <summary>ポインタ移動イベントハンドラ</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void MouseMove(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            TORVOVIK.Utility.EventUtiity.OnNotifyMouseEvent(sender, e, MouseDrag);
            return;
        }

        /// <summary>左ボタン押下解除イベントハンドラ</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void MouseLeftButtonUp(System.Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            TORVOVIK.Utility.EventUtiity.OnNotifyMouseEvent(sender, e, MouseUp);
            return;
        }

        /// <summary>右ボタン押下イベントハンドラ</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void MouseRightButtonDown(System.Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The right button uses the same click target as the left button, so telling them
            // apart depends on the event arguments.
            TORVOVIK.Utility.EventUtiity.OnNotifyMouseEvent(sender, e, MouseClick);
            return;
        }

        /// <summary>右ボタン押下解除イベントハンドラ</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void MouseRightButtonUp(System.Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Release of either button goes to the same MouseUp target.
            TORVOVIK.Utility.EventUtiity.OnNotifyMouseEvent(sender, e, MouseUp);
            return;
        }

        /// <summary>ドラッグ状態解除</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void LostMouseCapture(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Losing the mouse capture counts as the end of a drag, so a drag ends even when the
            // button is released elsewhere.
            TORVOVIK.Utility.EventUtiity.OnNotifyMouseEvent(sender, e, MouseDragEnd);
            return;
        }

        /// <summary>ポインタ退去イベントハンドラ</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void MouseLeave(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            TORVOVIK.Utility.EventUtiity.OnNotifyMouseEvent(sender, e, MouseLeave);
            return;
        }

        /// <summary>ポインタ進入イベントハンドラ</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void MouseEnter(System.Object sender, System.Windows.Input.MouseEventArgs e)
        {
            TORVOVIK.Utility.EventUtiity.OnNotifyMouseEvent(sender, e, MouseEnter);
            return;
        }

        /// <summary>ドラッグ中コマンド: the preview's drop behaviour hands it the drag's data, and the model answers with the effect</summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand DraggingOverCommand
        {
            get
            {
                // Built on first read and cached in the field; the parameter is cast to
                // DragEventDataViewModel, so any other non-null type throws an invalid cast
                // exception.
                return draggingOverCommand_ ??
                    (draggingOverCommand_ = new TORVOVIK.View.Interactions.Commands.RelayCommand(
                        param => DraggingOver((DragEventDataViewModel)param)));
            }
        }

        /// <summary>ドロップ処理採用コマンド: a thumbnail dropped on a slot fills it, files dropped are opened</summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand AcceptDropCommand
        {
            get
            {
                // Built and cached like DraggingOverCommand, with the same cast of its parameter
                // before AcceptDrop.
                return acceptDropCommand_ ??
                    (acceptDropCommand_ = new TORVOVIK.View.Interactions.Commands.RelayCommand(
                        param => AcceptDrop((DragEventDataViewModel)param)));
            }
        }

        /// <summary>スクロールイベントハンドラ</summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        public void ScrollChanged(System.Object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {
            // 表示領域・全体サイズの変化を伴わないスクロールは除外
            if (e.ExtentHeightChange == 0 &&
                e.ExtentWidthChange == 0 &&
                e.ViewportHeightChange == 0 &&
                e.ViewportWidthChange == 0)
            {
                // A scroll that only moves the offset, such as a wheel step, ends here; only a
                // change of extent or viewport, such as a window resize, goes on.
                return;
            }

            // 左クリックメニューの位置を更新する
            var leftMenu = MenuController?.LeftClickMenu;
            // Either the menu controller or its left-click menu may be missing, and then there is
            // nothing to move.
            if (leftMenu == null)
            {
                return;
            }

            // Repositions the left-click menu after the viewport or content size has changed.
            leftMenu.UpdatePosition();
        }
        #endregion
    }
}
