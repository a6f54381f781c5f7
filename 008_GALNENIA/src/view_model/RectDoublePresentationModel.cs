/*
 * Holds a rectangle as four double values: left, top, width and height. Each setter passes its
 * value to the base class's Set together with the static callback slot for that side. The link's
 * install methods in the GALNENIA.ViewModel namespace write those slots, and the setters and the
 * two slot overrides read them, so all instances share one set of callbacks. Nothing here builds
 * child models, and the four values start at 0.0 until a setter runs.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.RectDoublePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RectDoublePresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These slots are static, so one install reaches every instance. Before its installer
        /// runs, a slot holds IntPtr.Zero, the default for a static IntPtr.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr leftChangedCallback_;
        internal static IntPtr topChangedCallback_;
        internal static IntPtr widthChangedCallback_;

        private double left_;
        private double top_;
        private double width_;
        private double height_;

        /// <summary>
        /// The setter reads its slot at the moment of the call. A callback installed later is
        /// therefore passed on every later set, for old and new instances alike.
        /// </summary>
        public double Left
        {
            get { return left_; }
            set { Set(ref left_, value, leftChangedCallback_); }
        }

        public double Top
        {
            get { return top_; }
            set { Set(ref top_, value, topChangedCallback_); }
        }

        public double Width
        {
            get { return width_; }
            set { Set(ref width_, value, widthChangedCallback_); }
        }

        public double Height
        {
            get { return height_; }
            set { Set(ref height_, value, heightChangedCallback_); }
        }

        /// <summary>
        /// Gives the base class this type's own creation slot. Each model type keeps separate
        /// statics, and this override is how the base reaches the right one.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Does the same for the teardown slot.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    partial class RectDoublePresentationModelLink
    {
        /// <summary>
        /// Stores the raw pointer as given, with no check. A second call with another pointer
        /// replaces the first for every instance.
        /// </summary>
        private static unsafe void galnenia_view_model_RectDoublePresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RectDoublePresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDoublePresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RectDoublePresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDoublePresentationModelLink_InstallHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDoublePresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDoublePresentationModelLink_InstallLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDoublePresentationModel.leftChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDoublePresentationModelLink_InstallTopChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDoublePresentationModel.topChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDoublePresentationModelLink_InstallWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDoublePresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }
    }
}
