/*
 * Keeps, per type rather than per instance, the native callback pointers of the layout settings
 * model, and lets native code install them. Each installer takes an untyped pointer, converts it
 * to IntPtr and overwrites one static field of LayoutSettingsInfoPresentationModel, nineteen
 * installers for nineteen fields, one each. Because the fields are static, one install serves
 * every instance, and installing again replaces the pointer for all of them. The construction and
 * destruction pointers reach the base class through the two slot overrides, and the rest are named
 * after the model's properties.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.LayoutSettingsInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LayoutSettingsInfoPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Named for CanSetSlotSizeSetting, which UpdateCanSetSlotSizeSetting in the settings part
        /// makes true when either useSettingSlotSize_ or useSlotSizeSettingLaunchOtherApp_ is true.
        /// </summary>
        internal static IntPtr canSetSlotSizeSettingChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr incrementConstantChangedCallback_;
        internal static IntPtr isCircumscribeChangedCallback_;
        internal static IntPtr isInscribeChangedCallback_;
        internal static IntPtr isRegisteredLayoutAddNewPagesChangedCallback_;
        internal static IntPtr isRegisteredLayoutApplyAllPagesChangedCallback_;
        /// <summary>
        /// Named for MaxSlotMargin, which Load fills with the unit's formatting of
        /// MaxSlotMargin_100mm, that is 2000 hundredths of a millimetre or 20 mm, while
        /// MinSlotMargin gets the formatting of 0.
        /// </summary>
        internal static IntPtr maxSlotMarginChangedCallback_;
        internal static IntPtr minSlotMarginChangedCallback_;
        internal static IntPtr numberOfDecimalsChangedCallback_;
        /// <summary>
        /// Named for PaperSizeItems, which Load takes from the print settings area, so the slot
        /// size offers the same paper sizes as the print settings.
        /// </summary>
        internal static IntPtr paperSizeItemsChangedCallback_;
        /// <summary>
        /// Named for SelectedPaperSize. Load keeps the current selection when no item's Id equals
        /// the value stored under LayoutSettings.SlotPaperSize.
        /// </summary>
        internal static IntPtr selectedPaperSizeChangedCallback_;
        /// <summary>
        /// Named for SlotMargin, which is text in the current unit. Save clamps its parsed value to
        /// 0..2000, so a parse result of 2500 is stored as 2000 and one of -50 as 0. Text that does
        /// not parse leaves the stored margin as it was.
        /// </summary>
        internal static IntPtr slotMarginChangedCallback_;
        internal static IntPtr unitChangedCallback_;
        internal static IntPtr useLastLaunchSettingLaunchOtherAppChangedCallback_;
        internal static IntPtr useLastSlotSizeChangedCallback_;
        internal static IntPtr useSettingSlotSizeChangedCallback_;
        internal static IntPtr useSlotSizeSettingLaunchOtherAppChangedCallback_;

        /// <summary>
        /// Lets the shared base logic read this type's own construction slot. The value is whatever
        /// the constructed installer last stored.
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
    internal static partial class LayoutSettingsInfoPresentationModelLinkNative
    {
        /// <summary>
        /// Every installer is unsafe only because it takes a raw void*. The cast to IntPtr keeps
        /// the address as it is, and nothing is called through it here.
        /// </summary>
        internal static unsafe void installCanSetSlotSizeSettingChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.canSetSlotSizeSettingChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Installing again overwrites the slot for every LayoutSettingsInfoPresentationModel,
        /// including instances already built.
        /// </summary>
        internal static unsafe void installConstructedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installDestructingDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installIncrementConstantChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.incrementConstantChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installIsCircumscribeChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.isCircumscribeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installIsInscribeChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.isInscribeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installIsRegisteredLayoutAddNewPagesChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.isRegisteredLayoutAddNewPagesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installIsRegisteredLayoutApplyAllPagesChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.isRegisteredLayoutApplyAllPagesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installMaxSlotMarginChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.maxSlotMarginChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installMinSlotMarginChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.minSlotMarginChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installNumberOfDecimalsChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installPaperSizeItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.paperSizeItemsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installSelectedPaperSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.selectedPaperSizeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installSlotMarginChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.slotMarginChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installUnitChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.unitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installUseLastLaunchSettingLaunchOtherAppChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.useLastLaunchSettingLaunchOtherAppChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installUseLastSlotSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.useLastSlotSizeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installUseSettingSlotSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.useSettingSlotSizeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installUseSlotSizeSettingLaunchOtherAppChangedDelegate(void* callback)
        {
            galnenia.view_model.LayoutSettingsInfoPresentationModel.useSlotSizeSettingLaunchOtherAppChangedCallback_ = (IntPtr)callback;
        }
    }
}
