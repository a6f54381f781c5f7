using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LayoutSettingsAreaPresentationModel : ViewPresentationModel
    {
        internal static IntPtr centerAlignmentsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentCenterAlignmentChangedCallback_;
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

namespace GALNENIA.ViewModel.Areas
{
    internal static partial class Module1
    {
        internal static unsafe void evq(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evr(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evs(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isExpandedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evt(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentLayoutTypeInfoChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evu(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.registeredLayoutTypeItemsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evv(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.layoutRegisterWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evw(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.indexLayoutSettingsWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evx(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.registrationMarksWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evy(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginAlignmentsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void evz(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentMarginAlignmentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewa(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isPortrateChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewb(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isLandscapeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewc(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isApplyingAllPagesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewd(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isApplyingAllImagesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewe(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.imagePositionTypesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewf(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImagePositionTypeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewg(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageRectLeft_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewh(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageRectTop_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewi(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageRectWidth_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewj(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageRectHeight_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewk(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageMarginLeft_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewl(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageMarginTop_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewm(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageMarginRight_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewn(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentImageMarginBottom_100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewo(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewp(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.incrementConstantChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewq(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentIsAspectRatioFixedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewr(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isBlackBlankAreaChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ews(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isUsingRegistrationMarksChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewt(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.minImageMargin_Length100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewu(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.maxImageMargin_Length100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewv(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.minImageRect_Length100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void eww(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.maxImageRect_Length100mmChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewx(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.imagePositionSettingTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewy(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.imageSizeSettingTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ewz(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginLimitTopTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exa(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginLimitBottomTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exb(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginLimitLeftTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exc(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.marginLimitRightTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exd(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.rectLimitTopTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exe(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.rectLimitLeftTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exf(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.rectLimitHeightTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exg(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.rectLimitWidthTextChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exh(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.centerAlignmentsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exi(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.currentCenterAlignmentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exj(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.isMoveSlotEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void exk(void* callback)
        {
            galnenia.view_model.LayoutSettingsAreaPresentationModel.visibilitiesChangedCallback_ = (IntPtr)callback;
        }
    }
}
