using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ToolBarAreaPresentationModel : ViewPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentPageDirectionIDChangedCallback_;
        internal static IntPtr currentPageNumChangedCallback_;
        internal static IntPtr currentPreviewTypeIDChangedCallback_;
        internal static IntPtr currentZoomPresetIDChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayPreviewScaleStringChangedCallback_;
        internal static IntPtr isAutoArrangeSlotEnableChangedCallback_;
        internal static IntPtr isAutoArrangeSlotVisibilityChangedCallback_;
        internal static IntPtr isEnableSoftProofingChangedCallback_;
        internal static IntPtr isFitEnableChangedCallback_;
        internal static IntPtr isGotoNextPageEnableChangedCallback_;
        internal static IntPtr isGotoPreviousPageEnableChangedCallback_;
        internal static IntPtr isPageAddDeleteVisibilityChangedCallback_;
        internal static IntPtr isPageAddEnableChangedCallback_;
        internal static IntPtr isPageDeleteEnableChangedCallback_;
        internal static IntPtr isPageDirectionEnableChangedCallback_;
        internal static IntPtr isPreviewTypeEnableChangedCallback_;
        internal static IntPtr isPreviewTypeVisibilityChangedCallback_;
        internal static IntPtr isSoftProofingChangedCallback_;
        internal static IntPtr isZoomInEnableChangedCallback_;
        internal static IntPtr isZoomOutEnableChangedCallback_;
        internal static IntPtr nestingVisibilityChangedCallback_;
        internal static IntPtr pageDirectionLiedImageNameChangedCallback_;
        internal static IntPtr pageDirectionLiedToolTipChangedCallback_;
        internal static IntPtr pageDirectionStandImageNameChangedCallback_;
        internal static IntPtr pageDirectionStandToolTipChangedCallback_;
        internal static IntPtr totalPageCountChangedCallback_;
        internal static IntPtr zoomPresetItemsChangedCallback_;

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

namespace galnenia.view_model
{
    internal static partial class ToolBarAreaPresentationModelLink
    {
        internal static unsafe void InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallCurrentPageDirectionIDChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.currentPageDirectionIDChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallCurrentPageNumChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.currentPageNumChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallCurrentPreviewTypeIDChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.currentPreviewTypeIDChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallCurrentZoomPresetIDChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.currentZoomPresetIDChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallDisplayPreviewScaleStringChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.displayPreviewScaleStringChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsAutoArrangeSlotEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isAutoArrangeSlotEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsAutoArrangeSlotVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isAutoArrangeSlotVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsEnableSoftProofingChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isEnableSoftProofingChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsFitEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isFitEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsGotoNextPageEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isGotoNextPageEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsGotoPreviousPageEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isGotoPreviousPageEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsPageAddDeleteVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isPageAddDeleteVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsPageAddEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isPageAddEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsPageDeleteEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isPageDeleteEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsPageDirectionEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isPageDirectionEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsPreviewTypeEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isPreviewTypeEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsPreviewTypeVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isPreviewTypeVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsSoftProofingChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isSoftProofingChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsZoomInEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isZoomInEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallIsZoomOutEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.isZoomOutEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallNestingVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.nestingVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallPageDirectionLiedImageNameChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.pageDirectionLiedImageNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallPageDirectionLiedToolTipChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.pageDirectionLiedToolTipChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallPageDirectionStandImageNameChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.pageDirectionStandImageNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallPageDirectionStandToolTipChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.pageDirectionStandToolTipChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallTotalPageCountChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.totalPageCountChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallZoomPresetItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.ToolBarAreaPresentationModel.zoomPresetItemsChangedCallback_ = (IntPtr)callback;
        }
    }
}
