/*
 * Keeps the HRP preview window model's native callback pointers in static fields shared by every
 * instance. The NativeModule setters fill them, one per event, each replacing any earlier pointer,
 * and the Logic part's property setters pass the matching field to Set. The two overrides give the
 * base class the construct and destruct pointers.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.HrpPreviewWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class HrpPreviewWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        /// <summary>
        /// Passed from UpdateCheck, which picks hrpImage_ or normalImage_ by isHRP_; ShowImages
        /// sets both images and then IsHRP to true before calling it, so the corrected image is
        /// shown first.
        /// </summary>
        internal static IntPtr currentImageChangedCallback_;
        internal static IntPtr destructingCallback_;
        /// <summary>
        /// Passed when ShowImages sets HrpImage from the chosen correction level, also on each
        /// monitor profile change.
        /// </summary>
        internal static IntPtr hrpImageChangedCallback_;
        internal static IntPtr isHRPChangedCallback_;
        /// <summary>
        /// Passed when ShowImages sets IsLoadedImage, which is true only when the uncorrected image
        /// is not null.
        /// </summary>
        internal static IntPtr isLoadedImageChangedCallback_;
        internal static IntPtr normalImageChangedCallback_;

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
        /// <summary>
        /// Stores the pointer as handed over; calling it again replaces the pointer for every
        /// preview window.
        /// </summary>
        internal static unsafe void HrpPreviewWindowPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.HrpPreviewWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void HrpPreviewWindowPresentationModelLink__set_CurrentImageChangedDelegate(void* callback)
        {
            galnenia.view_model.HrpPreviewWindowPresentationModel.currentImageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void HrpPreviewWindowPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.HrpPreviewWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void HrpPreviewWindowPresentationModelLink__set_HRPImageChangedDelegate(void* callback)
        {
            galnenia.view_model.HrpPreviewWindowPresentationModel.hrpImageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void HrpPreviewWindowPresentationModelLink__set_IsHRPChangedDelegate(void* callback)
        {
            galnenia.view_model.HrpPreviewWindowPresentationModel.isHRPChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void HrpPreviewWindowPresentationModelLink__set_IsLoadedImageChangedDelegate(void* callback)
        {
            galnenia.view_model.HrpPreviewWindowPresentationModel.isLoadedImageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void HrpPreviewWindowPresentationModelLink__set_NormalImageChangedDelegate(void* callback)
        {
            galnenia.view_model.HrpPreviewWindowPresentationModel.normalImageChangedCallback_ = (IntPtr)callback;
        }
    }
}
