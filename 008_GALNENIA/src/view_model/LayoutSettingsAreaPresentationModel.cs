/*
 * Keeps the raw callback pointers that the layout settings area's presentation model uses.
 * Installer methods in GALNENIA.ViewModel.Areas.Module1 each take a void*, cast it to IntPtr and
 * write it into one internal static slot of LayoutSettingsAreaPresentationModel. The
 * ConstructedSlot and DestructingSlot overrides pass the lifecycle pair on to
 * ViewPresentationModel. Because the slots are static, one installation serves every instance, and
 * a later install of the same slot replaces the earlier pointer for all of them. A slot that was
 * never installed reads IntPtr.Zero, the default value of a static IntPtr.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LayoutSettingsAreaPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Each slot here is written by exactly one installer below, so a new slot needs a matching
        /// installer or it stays at IntPtr.Zero. The fields are internal rather than private
        /// because the installers belong to a different class in a different namespace and assign
        /// them directly.
        /// </summary>
        internal static IntPtr centerAlignmentsChangedCallback_;
        /// <summary>
        /// Unlike the change slots, this slot and destructingCallback_ are passed to the base class
        /// through the ConstructedSlot and DestructingSlot overrides below.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentCenterAlignmentChangedCallback_;
        /// <summary>
        /// The four currentImageMargin*_100mm slots and the four currentImageRect*_100mm slots each
        /// have their own installer. Installing one side leaves the other seven holding whatever
        /// they held before.
        /// </summary>
        internal static IntPtr currentImageMarginBottom_100mmChangedCallback_;
        internal static IntPtr currentImageMarginLeft_100mmChangedCallback_;
        internal static IntPtr currentImageMarginRight_100mmChangedCallback_;
        internal static IntPtr currentImageMarginTop_100mmChangedCallback_;
        internal static IntPtr currentImagePositionTypeChangedCallback_;
        internal static IntPtr currentImageRectHeight_100mmChangedCallback_;
        internal static IntPtr currentImageRectLeft_100mmChangedCallback_;
        internal static IntPtr currentImageRectTop_100mmChangedCallback_;
        internal static IntPtr currentImageRectWidth_100mmChangedCallback_;
        internal static IntPtr currentIsAspectRatioFixedChangedCallback_;
        internal static IntPtr currentLayoutTypeInfoChangedCallback_;
        internal static IntPtr currentMarginAlignmentChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr imagePositionSettingTextChangedCallback_;
        internal static IntPtr imagePositionTypesChangedCallback_;
        internal static IntPtr imageSizeSettingTextChangedCallback_;
        internal static IntPtr incrementConstantChangedCallback_;
        internal static IntPtr indexLayoutSettingsWindowChangedCallback_;
        internal static IntPtr isApplyingAllImagesChangedCallback_;
        internal static IntPtr isApplyingAllPagesChangedCallback_;
        internal static IntPtr isBlackBlankAreaChangedCallback_;
        internal static IntPtr isExpandedChangedCallback_;
        internal static IntPtr isLandscapeChangedCallback_;
        internal static IntPtr isMoveSlotEnabledChangedCallback_;
        internal static IntPtr isPortrateChangedCallback_;
        internal static IntPtr isUsingRegistrationMarksChangedCallback_;
        internal static IntPtr layoutRegisterWindowChangedCallback_;
        internal static IntPtr marginAlignmentsChangedCallback_;
        internal static IntPtr marginLimitBottomTextChangedCallback_;
        internal static IntPtr marginLimitLeftTextChangedCallback_;
        internal static IntPtr marginLimitRightTextChangedCallback_;
        internal static IntPtr marginLimitTopTextChangedCallback_;
        /// <summary>
        /// The min/max _Length100mm slots come in two pairs, one for margin and one for rect, and
        /// each of the four is installed on its own.
        /// </summary>
        internal static IntPtr maxImageMargin_Length100mmChangedCallback_;
        internal static IntPtr maxImageRect_Length100mmChangedCallback_;
        internal static IntPtr minImageMargin_Length100mmChangedCallback_;
        internal static IntPtr minImageRect_Length100mmChangedCallback_;
        internal static IntPtr numberOfDecimalsChangedCallback_;
        internal static IntPtr rectLimitHeightTextChangedCallback_;
        internal static IntPtr rectLimitLeftTextChangedCallback_;
        internal static IntPtr rectLimitTopTextChangedCallback_;
        internal static IntPtr rectLimitWidthTextChangedCallback_;
        internal static IntPtr registeredLayoutTypeItemsChangedCallback_;
        internal static IntPtr registrationMarksWindowChangedCallback_;
        internal static IntPtr visibilitiesChangedCallback_;

        /// <summary>
        /// Reads constructedCallback_ on every access, so an install done after the model exists is
        /// still seen by any later read. Because IntPtr is a value type, a value read earlier keeps
        /// the old pointer.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Works like ConstructedSlot but reads destructingCallback_. If its installer never ran,
        /// this returns IntPtr.Zero.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel.Areas
{
    internal static partial class Module1
    {
        /// <summary>
        /// Each installer casts the void* straight to IntPtr and stores it without a check, so a
        /// null pointer becomes IntPtr.Zero and a second call overwrites the slot. The method is
        /// unsafe only because its parameter is a pointer type, which means any caller must also be
        /// in an unsafe context.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            // The write is a plain static store, so the pointer stays until the next install and
            // is shared by every LayoutSettingsAreaPresentationModel instance, including instances
            // that were constructed earlier.
            galnenia.view_model.LayoutSettingsAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Installs the pointer that DestructingSlot returns. It is set independently of the
        /// constructed slot, so either one can be left at IntPtr.Zero while the other is set.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Every installer from here on follows the same pattern: Install{X}Delegate writes
        /// {x}Callback_, where x is X with its first letter lower-cased. For example,
        /// InstallIsExpandedChangedDelegate writes isExpandedChangedCallback_.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIsExpandedChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isExpandedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentLayoutTypeInfoChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentLayoutTypeInfoChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallRegisteredLayoutTypeItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.registeredLayoutTypeItemsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallLayoutRegisterWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.layoutRegisterWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIndexLayoutSettingsWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.indexLayoutSettingsWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallRegistrationMarksWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.registrationMarksWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The plural MarginAlignments slot and the CurrentMarginAlignment slot installed next are
        /// separate pointers. The same split holds for ImagePositionTypes/CurrentImagePositionType
        /// and CenterAlignments/CurrentCenterAlignment further down, so each half of a pair must be
        /// installed on its own.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMarginAlignmentsChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginAlignmentsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentMarginAlignmentChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentMarginAlignmentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIsPortrateChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isPortrateChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIsLandscapeChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isLandscapeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIsApplyingAllPagesChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isApplyingAllPagesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIsApplyingAllImagesChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isApplyingAllImagesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallImagePositionTypesChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.imagePositionTypesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImagePositionTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImagePositionTypeChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The next eight installers cover the rect slots in the order Left, Top, Width, Height,
        /// and then the margin slots in the order Left, Top, Right, Bottom. This order differs from
        /// the alphabetical order of the field declarations, which has no effect because each
        /// installer writes a distinct field.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImageRectLeft_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageRectLeft_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImageRectTop_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageRectTop_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImageRectWidth_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageRectWidth_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImageRectHeight_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageRectHeight_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImageMarginLeft_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageMarginLeft_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImageMarginTop_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageMarginTop_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImageMarginRight_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageMarginRight_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentImageMarginBottom_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageMarginBottom_100mmChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// This slot is a static field of LayoutSettingsAreaPresentationModel alone, so writing it
        /// changes no field of any other class, even one with a similarly named property.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallNumberOfDecimalsChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIncrementConstantChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.incrementConstantChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentIsAspectRatioFixedChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentIsAspectRatioFixedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIsBlackBlankAreaChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isBlackBlankAreaChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIsUsingRegistrationMarksChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isUsingRegistrationMarksChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMinImageMargin_Length100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.minImageMargin_Length100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMaxImageMargin_Length100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.maxImageMargin_Length100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMinImageRect_Length100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.minImageRect_Length100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMaxImageRect_Length100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.maxImageRect_Length100mmChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The two *SettingText slots and the eight marginLimit/rectLimit text slots that follow
        /// are installed one call each; no single call sets them as a group.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallImagePositionSettingTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.imagePositionSettingTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallImageSizeSettingTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.imageSizeSettingTextChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The margin limit installers run Top, Bottom, Left, Right, while the rect limit
        /// installers run Top, Left, Height, Width. The order does not matter, because each one
        /// writes its own field.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMarginLimitTopTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginLimitTopTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMarginLimitBottomTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginLimitBottomTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMarginLimitLeftTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginLimitLeftTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallMarginLimitRightTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginLimitRightTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallRectLimitTopTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.rectLimitTopTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallRectLimitLeftTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.rectLimitLeftTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallRectLimitHeightTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.rectLimitHeightTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallRectLimitWidthTextChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.rectLimitWidthTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCenterAlignmentsChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.centerAlignmentsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallCurrentCenterAlignmentChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentCenterAlignmentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallIsMoveSlotEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isMoveSlotEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// visibilitiesChangedCallback_ belongs to this class. It is distinct from the per-panel
        /// slots of LayoutSettingsAreaVisibilityPresentationModel, which are set by
        /// GALNENIA.ViewModel.Module1, a different class from GALNENIA.ViewModel.Areas.Module1 even
        /// though both are partial classes named Module1.
        /// </summary>
        internal static unsafe void LayoutSettingsAreaPresentationModelLink_InstallVisibilitiesChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.visibilitiesChangedCallback_ = (IntPtr)callback;
        }
    }
}
