/*
 * Describes a rectangle whose left, top, width and height are each their own
 * Length100mmPresentationModel rather than a plain number. The constructor builds all four lengths
 * and passes each one through Construct, so no side starts null. A setter replaces a whole length
 * model and hands the base class's Set the static slot for that side. The link's install methods
 * in GALNENIA.ViewModel fill the slots, and the two overrides give the base class the creation and
 * teardown slots.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.RectLength100mmPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RectLength100mmPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These are static slots shared by every instance. Each stays IntPtr.Zero until its
        /// installer runs.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr leftChangedCallback_;
        internal static IntPtr topChangedCallback_;
        internal static IntPtr widthChangedCallback_;

        /// <summary>
        /// Each side is a child model held by reference, so two rectangles can end up sharing one
        /// length if the same object is set on both.
        /// </summary>
        private Length100mmPresentationModel left_;
        private Length100mmPresentationModel top_;
        private Length100mmPresentationModel width_;
        private Length100mmPresentationModel height_;

        /// <summary>
        /// Setting Left swaps in another length model and fires through leftChangedCallback_.
        /// Changing a value inside the existing length goes through that child's own setters
        /// instead.
        /// </summary>
        public Length100mmPresentationModel Left
        {
            get { return left_; }
            set { Set(ref left_, value, leftChangedCallback_); }
        }

        public Length100mmPresentationModel Top
        {
            get { return top_; }
            set { Set(ref top_, value, topChangedCallback_); }
        }

        public Length100mmPresentationModel Width
        {
            get { return width_; }
            set { Set(ref width_, value, widthChangedCallback_); }
        }

        public Length100mmPresentationModel Height
        {
            get { return height_; }
            set { Set(ref height_, value, heightChangedCallback_); }
        }

        /// <summary>A rectangle owns its four lengths; each is announced through its Constructed callback.</summary>
        public RectLength100mmPresentationModel()
        {
            // The fields are assigned directly, so no changed slot reaches Set for these first
            // lengths. They are built in this order: left, top, width, height.
            left_ = Construct(new Length100mmPresentationModel());
            top_ = Construct(new Length100mmPresentationModel());
            width_ = Construct(new Length100mmPresentationModel());
            height_ = Construct(new Length100mmPresentationModel());
        }

        /// <summary>
        /// Gives the base class this type's own creation slot.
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
    partial class RectLength100mmPresentationModelLink
    {
        /// <summary>
        /// Stores the raw pointer as an IntPtr in one static slot, replacing any earlier install.
        /// The installers below repeat this for each remaining slot.
        /// </summary>
        private static unsafe void RectLength100mmPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.leftChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallTopChangedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.topChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectLength100mmPresentationModelLink_InstallWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.RectLength100mmPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }
    }
}
