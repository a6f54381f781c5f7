/*
 * Keeps the LRP preview window's native callback pointers in static fields and lets native code
 * install them through NativeModule. Each __set_ method converts its void* to IntPtr and
 * overwrites one field, which every preview window shares. The four change slots belong to the
 * image and load-state setters. ShowImages assigns the normal, middle and high images from
 * correction levels 1, 2 and 3, in that order, and then IsLoadedImage.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.LrpPreviewWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LrpPreviewWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr highImageChangedCallback_;
        /// <summary>
        /// IsLoadedImage follows the normal image alone. ShowImages makes it true when normalImage_
        /// is not null after the level 1 image is assigned, whatever the other two images are.
        /// </summary>
        internal static IntPtr isLoadedImageChangedCallback_;
        internal static IntPtr middleImageChangedCallback_;
        internal static IntPtr normalImageChangedCallback_;

        /// <summary>
        /// Hands the base class the construction slot that all preview windows share.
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
    internal static partial class NativeModule
    {
        internal static unsafe void LrpPreviewWindowPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.LrpPreviewWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LrpPreviewWindowPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.LrpPreviewWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LrpPreviewWindowPresentationModelLink__set_HighImageChangedDelegate(void* callback)
        {
            galnenia.view_model.LrpPreviewWindowPresentationModel.highImageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LrpPreviewWindowPresentationModelLink__set_IsLoadedImageChangedDelegate(void* callback)
        {
            galnenia.view_model.LrpPreviewWindowPresentationModel.isLoadedImageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LrpPreviewWindowPresentationModelLink__set_MiddleImageChangedDelegate(void* callback)
        {
            galnenia.view_model.LrpPreviewWindowPresentationModel.middleImageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LrpPreviewWindowPresentationModelLink__set_NormalImageChangedDelegate(void* callback)
        {
            galnenia.view_model.LrpPreviewWindowPresentationModel.normalImageChangedCallback_ = (IntPtr)callback;
        }
    }
}
