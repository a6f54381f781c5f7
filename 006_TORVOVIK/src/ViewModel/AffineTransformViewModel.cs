/*
 * Exposes the affine matrix kept by AffineTransformViewModelBase as a WPF MatrixTransform, and
 * adds its own disposed flag to the base disposal chain.
 */
#region Using directives

using System;
using System.Windows.Media;

using GALNENIA.ViewModel;

#endregion

namespace TORVOVIK.ViewModel
{
    public class AffineTransformViewModel : AffineTransformViewModelBase, IDisposable
    {
        #region Public Methods

        public AffineTransformViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public MatrixTransform GetMatrixTransform(bool isOffset) 
        {
            MatrixTransform matrix;
            // When isOffset is false the translation is dropped: M11=2, M22=2, OffsetX=10 gives a
            // pure 2x scale with zero offset. When it is true, OffsetX and OffsetY become the
            // translation.
            if(isOffset)
                matrix = new MatrixTransform(M11, M12,
                                             M21, M22,
                                             OffsetX, OffsetY);
            else
                matrix = new MatrixTransform(M11, M12,
                                             M21, M22,
                                             0, 0);
            return matrix;
        }

        #endregion // Public Methods

        #region Protected Members

        protected override void Dispose(bool disposing)
        {
            // Guards only this class's flag; base.Dispose still runs on every call.
            if (!isDisposed_)
            {
                isDisposed_ = true;
                //Do nothing for now.
            }
            base.Dispose(disposing);
        }
        #endregion // Protected Members

        #region Private Data Members

        private bool isDisposed_ = false;

        #endregion // Private Data Members
    }
}
