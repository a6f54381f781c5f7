/*
 * Keeps the callback pointers for the layout settings area's visibility model. Each installer in
 * GALNENIA.ViewModel.Module1 casts a void* to IntPtr and writes it into one static slot. The
 * model's property setters pass the change slots to Set, and the ConstructedSlot and
 * DestructingSlot overrides give the lifecycle pair to ObjectPresentationModel. Because the slots
 * are static, one install serves every instance, and a slot that was never installed reads
 * IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LayoutSettingsAreaVisibilityPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Fourteen of these slots each feed one property setter. The remaining two,
        /// constructedCallback_ and destructingCallback_, are read only through the overrides
        /// below. Each of the sixteen slots has exactly one installer.
        /// </summary>
        internal static IntPtr applyingAllImageSlotsVisibilityChangedCallback_;
        internal static IntPtr applyingAllPagesVisibilityChangedCallback_;
        internal static IntPtr aspectRatioFixedVisibilityChangedCallback_;
        internal static IntPtr blackBlankAreaVisibilityChangedCallback_;
        internal static IntPtr centerAlignmentsVisibilityChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr imagePositionAndMarginVisibilityChangedCallback_;
        internal static IntPtr isCenterAlignmentsEnabledChangedCallback_;
        internal static IntPtr marginPanelVisibilityChangedCallback_;
        internal static IntPtr moveImageSlotVisibilityChangedCallback_;
        internal static IntPtr positionAndSizePanelVisibilityChangedCallback_;
        internal static IntPtr registerLayoutVisibilityChangedCallback_;
        internal static IntPtr registrationMarksVisibilityChangedCallback_;
        internal static IntPtr slotMoveAndResizeForCutPaperVisibilityChangedCallback_;
        internal static IntPtr slotMoveAndResizeForRollPaperVisibilityChangedCallback_;

        /// <summary>
        /// Returns the current constructedCallback_ on every access, so the base class sees
        /// whatever was installed last, or IntPtr.Zero before any install.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Works the same way for destructingCallback_. The two lifecycle slots are installed
        /// separately, so one can be set while the other is still zero.
        /// </summary>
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
        /// These installers are in GALNENIA.ViewModel.Module1, which is a different class from the
        /// GALNENIA.ViewModel.Areas.Module1 that installs the area model's slots.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallIsCenterAlignmentsEnabledChangedDelegate(void* callback)
        {
            // A null callback stores IntPtr.Zero, and a repeat install overwrites the previous
            // pointer for every instance at once.
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.isCenterAlignmentsEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The lifecycle installers sit among the change installers, but they write only the two
        /// slots that ConstructedSlot and DestructingSlot return.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The installer order here differs from the field order. Since each method writes one
        /// distinct field, the installers can run in any order.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallCenterAlignmentsVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.centerAlignmentsVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallMoveImageSlotVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.moveImageSlotVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallRegisterLayoutVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.registerLayoutVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallApplyingAllPagesVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.applyingAllPagesVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallImagePositionAndMarginVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.imagePositionAndMarginVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallPositionAndSizePanelVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.positionAndSizePanelVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallMarginPanelVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.marginPanelVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Roll-paper and cut-paper visibility have separate installers, matching their separate
        /// slots and properties.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallSlotMoveAndResizeForRollPaperVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.slotMoveAndResizeForRollPaperVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallSlotMoveAndResizeForCutPaperVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.slotMoveAndResizeForCutPaperVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallApplyingAllImageSlotsVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.applyingAllImageSlotsVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallAspectRatioFixedVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.aspectRatioFixedVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallRegistrationMarksVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.registrationMarksVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaVisibilityPresentationModelLink_InstallBlackBlankAreaVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaVisibilityPresentationModel.blackBlankAreaVisibilityChangedCallback_ = (IntPtr)callback;
        }
    }
}
