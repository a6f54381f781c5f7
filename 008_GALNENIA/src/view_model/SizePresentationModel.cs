/*
 * Holds a plain integer width and height. Each setter passes the new value to Set with the
 * matching change pointer. The base class's constructed and destructing slots are answered from
 * static pointers. The installer methods in SizePresentationModelLink write all four pointers, and
 * each one serves every instance.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.SizePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class SizePresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr widthChangedCallback_;

        /// <summary>
        /// Both start at 0. No range is checked, so any int, negative values included, goes
        /// straight to Set.
        /// </summary>
        private int width_;
        private int height_;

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
        /// Read from the static slot, so an instance sees whatever pointer is installed at the
        /// moment the base class asks.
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
    partial class SizePresentationModelLink
    {
        /// <summary>
        /// Each installer overwrites its slot, and a null pointer stores IntPtr.Zero.
        /// </summary>
        private static unsafe void SizePresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.SizePresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void SizePresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.SizePresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void SizePresentationModelLink_InstallHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.SizePresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void SizePresentationModelLink_InstallWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.SizePresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }
    }
}
