/*
 * Holds what is needed to draw one image: Alpha, the DstRect rectangle model, ImageData,
 * IsInscribed, RequestStatus, Rotate and ZIndex. Each setter hands its field, the new value and
 * the matching static changed-callback slot from the class's other part to the inherited Set, so
 * every property change takes the same path.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The images are kept as object (the BitmapSource that the view shows), so the model loads no
    /// WPF assembly.
    /// </summary>
    public partial class ImageDrawPresentationModel
    {
        private int alpha_;
        private RectPresentationModel dstRect_;
        private object imageData_;
        private bool isInscribed_;
        private int requestStatus_;
        private int rotate_;
        private int zIndex_;

        /// <summary>
        /// DstRect is filled at construction with a fresh RectPresentationModel passed through
        /// Construct. It is assigned through its setter rather than the field, so
        /// dstRectChangedCallback_ reaches Set for it too.
        /// </summary>
        public ImageDrawPresentationModel()
        {
            DstRect = Construct(new RectPresentationModel());
        }

        public int Alpha
        {
            get { return alpha_; }
            set { Set(ref alpha_, value, alphaChangedCallback_); }
        }

        public RectPresentationModel DstRect
        {
            get { return dstRect_; }
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        public object ImageData
        {
            get { return imageData_; }
            set { Set(ref imageData_, value, imageDataChangedCallback_); }
        }

        public bool IsInscribed
        {
            get { return isInscribed_; }
            set { Set(ref isInscribed_, value, isInscribedChangedCallback_); }
        }

        public int RequestStatus
        {
            get { return requestStatus_; }
            set { Set(ref requestStatus_, value, requestStatusChangedCallback_); }
        }

        public int Rotate
        {
            get { return rotate_; }
            set { Set(ref rotate_, value, rotateChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }
    }
}
