/*
 * Exposes the affine transform's matrix elements, offsets and rotation by reading and writing the
 * typed presentation model directly. No value is cached, so each get or set reaches the model at
 * the moment it is made.
 */
using System;

namespace GALNENIA.ViewModel
{
    /// <summary>The affine transform's values, read and written through its presentation model.</summary>
    public partial class AffineTransformPresentationModelLink
    {
        /// <summary>
        /// Resolved again through ModelAs on every access, so each property works on whatever model
        /// the link points to at that time.
        /// </summary>
        private galnenia.view_model.AffineTransformPresentationModel AffineTransformModel
        {
            get { return ModelAs<galnenia.view_model.AffineTransformPresentationModel>(); }
        }

        public double M11
        {
            get { return AffineTransformModel.M11; }
            set { AffineTransformModel.M11 = value; }
        }

        public double M12
        {
            get { return AffineTransformModel.M12; }
            set { AffineTransformModel.M12 = value; }
        }

        public double M21
        {
            get { return AffineTransformModel.M21; }
            set { AffineTransformModel.M21 = value; }
        }

        public double M22
        {
            get { return AffineTransformModel.M22; }
            set { AffineTransformModel.M22 = value; }
        }

        public double OffsetX
        {
            get { return AffineTransformModel.OffsetX; }
            set { AffineTransformModel.OffsetX = value; }
        }

        public double OffsetY
        {
            get { return AffineTransformModel.OffsetY; }
            set { AffineTransformModel.OffsetY = value; }
        }

        /// <summary>
        /// Read-only here: the link offers no way to write the rotation, unlike the six double
        /// values above.
        /// </summary>
        public int Rotate
        {
            get { return AffineTransformModel.Rotate; }
        }
    }
}
