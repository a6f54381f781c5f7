/*
 * Holds an affine transform's four matrix values, two offsets and a whole-number rotation for the
 * view. The matrix starts as the identity, M11 and M22 at 1 and the rest at 0, so a point such as
 * (3, 4) maps to itself until a setter changes a value. Each setter hands its field and its static
 * callback slot to Set; the installers at the end, in Module1, fill those slots, which every
 * instance shares.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.AffineTransformPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class AffineTransformPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr m11ChangedCallback_;
        internal static IntPtr m12ChangedCallback_;
        internal static IntPtr m21ChangedCallback_;
        internal static IntPtr m22ChangedCallback_;
        internal static IntPtr offsetXChangedCallback_;
        internal static IntPtr offsetYChangedCallback_;
        internal static IntPtr rotateChangedCallback_;

        // The identity transform until it is set.
        private double m11_ = 1;
        private double m12_;
        private double m21_;
        private double m22_ = 1;
        private double offsetX_;
        private double offsetY_;
        /// <summary>
        /// Starts at 0; nothing here ties it to the matrix, so setting Rotate leaves M11 to M22 and
        /// the offsets as they are.
        /// </summary>
        private int rotate_;

        public double M11
        {
            get { return m11_; }
            // The other setters follow this one: field, value and the matching slot go to Set, and
            // no other property changes with it.
            set { Set(ref m11_, value, m11ChangedCallback_); }
        }

        public double M12
        {
            get { return m12_; }
            set { Set(ref m12_, value, m12ChangedCallback_); }
        }

        public double M21
        {
            get { return m21_; }
            set { Set(ref m21_, value, m21ChangedCallback_); }
        }

        public double M22
        {
            get { return m22_; }
            set { Set(ref m22_, value, m22ChangedCallback_); }
        }

        public double OffsetX
        {
            get { return offsetX_; }
            set { Set(ref offsetX_, value, offsetXChangedCallback_); }
        }

        public double OffsetY
        {
            get { return offsetY_; }
            set { Set(ref offsetY_, value, offsetYChangedCallback_); }
        }

        public int Rotate
        {
            get { return rotate_; }
            set { Set(ref rotate_, value, rotateChangedCallback_); }
        }

        /// <summary>
        /// Returns the shared static slot, so installing a new pointer reaches instances already
        /// made.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class Module1
    {
        /// <summary>
        /// Each installer stores the native pointer as an IntPtr without a check; a second call for
        /// the same slot overwrites the first for the whole type.
        /// </summary>
        internal static unsafe void AffineTransformPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void AffineTransformPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot the M11 setter passes to Set; the next three do the same for M12, M21 and
        /// M22.
        /// </summary>
        internal static unsafe void AffineTransformPresentationModelLink_InstallM11ChangedDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.m11ChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void AffineTransformPresentationModelLink_InstallM12ChangedDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.m12ChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void AffineTransformPresentationModelLink_InstallM21ChangedDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.m21ChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void AffineTransformPresentationModelLink_InstallM22ChangedDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.m22ChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot of the OffsetX setter; the next fills the one of OffsetY.
        /// </summary>
        internal static unsafe void AffineTransformPresentationModelLink_InstallOffsetXChangedDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.offsetXChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void AffineTransformPresentationModelLink_InstallOffsetYChangedDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.offsetYChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot of the Rotate setter.
        /// </summary>
        internal static unsafe void AffineTransformPresentationModelLink_InstallRotateChangedDelegate(void* callback)
        {
            galnenia.view_model.AffineTransformPresentationModel.rotateChangedCallback_ = (IntPtr)callback;
        }
    }
}
