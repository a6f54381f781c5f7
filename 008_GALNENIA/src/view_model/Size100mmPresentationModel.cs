/*
 * Holds a size as two Length100mmPresentationModel children. Their setters pass each new value to
 * Set together with the width or height change pointer. The four callback pointers are static: the
 * installer methods in Size100mmPresentationModelLink store them, and every instance shares them.
 * The constructor builds both lengths through Construct, so a new size starts with neither one
 * null.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Size100mmPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class Size100mmPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Each slot is zero until installed. Each installer below overwrites its slot, so the
        /// latest pointer serves every instance.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr widthChangedCallback_;

        private Length100mmPresentationModel width_;
        private Length100mmPresentationModel height_;

        public Length100mmPresentationModel Width
        {
            get { return width_; }
            // The value is stored as given. Only the lengths made in the constructor go through
            // Construct.
            set { Set(ref width_, value, widthChangedCallback_); }
        }

        public Length100mmPresentationModel Height
        {
            get { return height_; }
            set { Set(ref height_, value, heightChangedCallback_); }
        }

        /// <summary>A size owns its two lengths; each is announced through its Constructed callback.</summary>
        public Size100mmPresentationModel()
        {
            // Width is built before height, so whatever Construct reports arrives in that order.
            width_ = Construct(new Length100mmPresentationModel());
            height_ = Construct(new Length100mmPresentationModel());
        }

        /// <summary>
        /// Read from the static slot when the base class asks, not captured per instance.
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
    partial class Size100mmPresentationModelLink
    {
        private static unsafe void galnenia_view_model_Size100mmPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.Size100mmPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_Size100mmPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.Size100mmPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_Size100mmPresentationModelLink_InstallHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.Size100mmPresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_Size100mmPresentationModelLink_InstallWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.Size100mmPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }
    }
}
