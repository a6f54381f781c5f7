using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class OtherSettingsInfoPresentationModel : ViewPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentLanguageIndexChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexDPPChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexPPLChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexPSChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexPSEChangedCallback_;
        internal static IntPtr currentMatchingTypeIndexPSLRChangedCallback_;
        internal static IntPtr dPPcolorMatchingsChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isDPPReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isPPLReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isPSEReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isPSLRReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isPSReferenceButtonEnabledChangedCallback_;
        internal static IntPtr isReflectColorAdjustInPreviewChangedCallback_;
        internal static IntPtr isShowPrintableAreaChangedCallback_;
        internal static IntPtr isShowUsingHightDefinitionChangedCallback_;
        internal static IntPtr isTargetOfCurrentImageChangedCallback_;
        internal static IntPtr languagesChangedCallback_;
        internal static IntPtr pPLColorMatchingsChangedCallback_;
        internal static IntPtr pSColorMatchingsChangedCallback_;
        internal static IntPtr pSEColorMatchingsChangedCallback_;
        internal static IntPtr pSLRColorMatchingsChangedCallback_;
        internal static IntPtr selectedDPPMonitorProfileNameChangedCallback_;
        internal static IntPtr selectedPPLMonitorProfileNameChangedCallback_;
        internal static IntPtr selectedPSEMonitorProfileNameChangedCallback_;
        internal static IntPtr selectedPSLRMonitorProfileNameChangedCallback_;
        internal static IntPtr selectedPSMonitorProfileNameChangedCallback_;
        internal static IntPtr useApplyPreviewThumbnailChangedCallback_;
        internal static IntPtr useOnlyApplyPreviewChangedCallback_;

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
    internal static partial class cli
    {
        internal static unsafe void OtherSettingsInfoPresentationModelLink_installConstructedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentLanguageIndexChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentLanguageIndexChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexDPPChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexDPPChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPPLChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexPPLChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexPSChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSEChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexPSEChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSLRChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.currentMatchingTypeIndexPSLRChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installDPPcolorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.dPPcolorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installDestructingCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsDPPReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isDPPReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsPPLReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isPPLReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsPSEReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isPSEReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsPSLRReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isPSLRReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsPSReferenceButtonEnabledChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isPSReferenceButtonEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsReflectColorAdjustInPreviewChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isReflectColorAdjustInPreviewChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsShowPrintableAreaChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isShowPrintableAreaChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsShowUsingHightDefinitionChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isShowUsingHightDefinitionChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installIsTargetOfCurrentImageChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.isTargetOfCurrentImageChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installLanguagesChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.languagesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installPPLColorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.pPLColorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installPSColorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.pSColorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installPSEColorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.pSEColorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installPSLRColorMatchingsChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.pSLRColorMatchingsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedDPPMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedDPPMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedPPLMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedPPLMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedPSEMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedPSEMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedPSLRMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedPSLRMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installSelectedPSMonitorProfileNameChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.selectedPSMonitorProfileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installUseApplyPreviewThumbnailChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.useApplyPreviewThumbnailChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsInfoPresentationModelLink_installUseOnlyApplyPreviewChangedCallback(void* callback)
        {
            galnenia.view_model.OtherSettingsInfoPresentationModel.useOnlyApplyPreviewChangedCallback_ = (IntPtr)callback;
        }
    }
}
