/*
 * Adds drawing state to the image edit window view model. A collection of draw contents is updated
 * from the image, the auxiliary rectangles and the affine transform as the base class reports
 * their changes, and a matrix transform is exposed for binding. Mouse handlers pass WPF mouse
 * events, through EventUtiity, to the base class's mouse members, and stop forwarding once the
 * object is disposed.
 */
using System; // IDisposable, IntPtr
using System.Collections.ObjectModel; // ObservableCollection
using System.Windows.Input; // MouseUp/Down/Move, MouseEventArgs, MouseButtonEventArgs
using System.Windows.Media; // MatrixTransform
using TORVOVIK.Utility;

namespace TORVOVIK.ViewModel.Windows
{
    public class GWImageEditWindowViewModel :
        GWImageEditWindowViewModelBase, IDisposable
    {
        /// <summary>
        /// Set by Dispose and read by each mouse handler, so events are dropped after disposal.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Created once in the constructor and updated in place by the change overrides;
        /// DrawContens always returns this same instance.
        /// </summary>
        private GeneralDrawViewModelCollection drawContens_;
        private MatrixTransform affineMatrixTransform_;

        public GWImageEditWindowViewModel(IntPtr presentationModel) :
            base(presentationModel)
        {
            drawContens_ = new GeneralDrawViewModelCollection();
        }
        protected override void Dispose(bool disposing)
        {
            // Only the flag is set here, and base.Dispose runs on every call, including repeated
            // ones.
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        // ───────────────────────────────────────────────────────────
        // DrawContens プロパティ
        //
        public GeneralDrawViewModelCollection DrawContens => drawContens_;

        // ───────────────────────────────────────────────────────────
        // AffineTransformChanged デリゲートメソッド
        //
        public override void AffineTransformChanged(AffineTransformViewModel affineTransform)
        {
            // The base call runs first. The matrices are then taken from the AffineTransform
            // property rather than from the argument.
            base.AffineTransformChanged(affineTransform);
            if (affineTransform != null)
            {
                // The matrix built with false is kept for AffineMatrixTransform, and the one built
                // with true is applied to the draw contents.
                affineMatrixTransform_ = AffineTransform.GetMatrixTransform(false);

                MatrixTransform matrixTransform = AffineTransform.GetMatrixTransform(true);

                drawContens_.UpdateAffineTransform(matrixTransform);

                RaisePropertyChanged("DrawContens");
            }

            // Raised even for a null transform; in that case AffineMatrixTransform still returns
            // the previous matrix.
            RaisePropertyChanged("AffineMatrixTransform");
        }

        // ───────────────────────────────────────────────────────────
        // AffineMatrixTransform プロパティ
        // 補助枠描画などに利用
        //
        public MatrixTransform AffineMatrixTransform => affineMatrixTransform_;



        // ───────────────────────────────────────────────────────────
        // ImageDraw_pxChanged デリゲートメソッド
        //
        public override void ImageDraw_pxChanged(ImageDrawViewModel imageDraw_px)
        {
            base.ImageDraw_pxChanged(imageDraw_px);
            // A null image leaves the draw contents as they were and raises no DrawContens
            // notification.
            if (imageDraw_px != null)
            {
                drawContens_.SetImageData(imageDraw_px);
                RaisePropertyChanged("DrawContens");
            }
        }

        public override void AuxiliaryDrawsChanged(ObservableCollection<RectDrawDoubleViewModel> auxiliaryDraws)
        {
            base.AuxiliaryDrawsChanged(auxiliaryDraws);
            // A null collection leaves the current trim rectangles in place.
            if (auxiliaryDraws != null)
            {
                drawContens_.SetTrimRectDatas(auxiliaryDraws);
                RaisePropertyChanged("DrawContens");
            }
        }


        // ───────────────────────────────────────────────────────────
        // MouseHandler
        //
        public void MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // isDisposed_ is read each time a handler runs, so events arriving after Dispose are
            // dropped.
            ExecuteMouseEventHandler(() =>
                EventUtiity.OnNotifyMouseEvent(sender, e, MouseDown), isDisposed_);
        }
        public void MouseMove(object sender, MouseEventArgs e)
        {
            ExecuteMouseEventHandler(() =>
                EventUtiity.OnNotifyMouseEvent(sender, e, MouseDrag), isDisposed_);
        }
        public void MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ExecuteMouseEventHandler(() =>
                EventUtiity.OnNotifyMouseEvent(sender, e, MouseUp), isDisposed_);
        }
        public void LostMouseCapture(object sender, MouseEventArgs e)
        {
            ExecuteMouseEventHandler(() =>
                EventUtiity.OnNotifyMouseEvent(sender, e, MouseDragEnd), isDisposed_);
        }
        public void MouseLeave(object sender, MouseEventArgs e)
        {
            // Qualified with base so that it refers to the inherited MouseLeave rather than to
            // this handler of the same name.
            ExecuteMouseEventHandler(() =>
                EventUtiity.OnNotifyMouseEvent(sender, e, base.MouseLeave), isDisposed_);
        }
        /// <summary>
        /// The handler runs only when isCancel is false, and a null handler is skipped by the
        /// null-conditional invoke.
        /// </summary>
        private static void ExecuteMouseEventHandler(Action handler, bool isCancel)
        {
            if (isCancel) return;
            handler?.Invoke();
        }
    }
}
