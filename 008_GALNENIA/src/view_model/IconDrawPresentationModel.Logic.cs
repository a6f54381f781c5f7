/*
 * Holds what is needed to draw one icon: Alpha, the DstRect_gunit rectangle model, ImageData and
 * ZIndex. Each setter hands its field, the new value and the matching static changed-callback slot
 * from the class's other part to the inherited Set.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The images are kept as object (the BitmapSource that the view shows), so the model loads no
    /// WPF assembly.
    /// </summary>
    public partial class IconDrawPresentationModel
    {
        private int alpha_;
        private RectDoublePresentationModel dstRect_gunit_;
        private object imageData_;
        private int zIndex_;

        /// <summary>
        /// A new instance gets its own rectangle model, passed through Construct and stored by the
        /// DstRect_gunit setter rather than the field, so dstRect_gunitChangedCallback_ reaches Set
        /// here as well.
        /// </summary>
        public IconDrawPresentationModel()
        {
            DstRect_gunit = Construct(new RectDoublePresentationModel());
        }

        public int Alpha
        {
            get { return alpha_; }
            set { Set(ref alpha_, value, alphaChangedCallback_); }
        }

        public RectDoublePresentationModel DstRect_gunit
        {
            get { return dstRect_gunit_; }
            set { Set(ref dstRect_gunit_, value, dstRect_gunitChangedCallback_); }
        }

        public object ImageData
        {
            get { return imageData_; }
            set { Set(ref imageData_, value, imageDataChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }
    }
}
