/*
 * Holds a rectangle as four int values: left, top, width and height. Each setter passes its value
 * to the base class's Set along with the static slot for that side. The link's install methods in
 * GALNENIA.ViewModel write the slots, and the two overrides give the base class the creation and
 * teardown slots. There is no constructor, so all four sides start at 0.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.RectPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RectPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These slots are static, so one install serves every instance.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr leftChangedCallback_;
        internal static IntPtr topChangedCallback_;
        internal static IntPtr widthChangedCallback_;

        /// <summary>
        /// Plain int fields, so negative widths and heights are not refused here.
        /// </summary>
        private int left_;
        private int top_;
        private int width_;
        private int height_;

        /// <summary>
        /// The slot is read at the moment of each set, so a later install applies to every later
        /// call.
        /// </summary>
        public int Left
        {
            get { return left_; }
            set { Set(ref left_, value, leftChangedCallback_); }
        }

        public int Top
        {
            get { return top_; }
            set { Set(ref top_, value, topChangedCallback_); }
        }

        public int Width
        {
            get { return width_; }
            set { Set(ref width_, value, widthChangedCallback_); }
        }

        public int Height
        {
            get { return height_; }
            set { Set(ref height_, value, heightChangedCallback_); }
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
    partial class RectPresentationModelLink
    {
        /// <summary>
        /// Casts the raw pointer to IntPtr and overwrites one static slot. The other installers
        /// below do the same.
        /// </summary>
        private static unsafe void RectPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RectPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RectPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectPresentationModelLink_InstallHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.RectPresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectPresentationModelLink_InstallLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.RectPresentationModel.leftChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectPresentationModelLink_InstallTopChangedDelegate(void* callback)
        {
            galnenia.view_model.RectPresentationModel.topChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RectPresentationModelLink_InstallWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.RectPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }
    }
}
