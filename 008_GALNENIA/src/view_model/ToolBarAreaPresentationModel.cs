/*
 * Holds the tool bar's state for its view and forwards the tool bar's commands. Each property
 * setter calls Set with its field, the new value and a static callback slot, and the link class
 * below writes those slots. Page commands go to the main window found through
 * MainWindowPresentationModel.Of(this), and zoom commands go to that window's preview area. The
 * tool bar does not work out its own page or zoom state: RefreshPages and ShowZoom write it back
 * after the main window or the preview changes. Choosing a zoom preset is the one setter that also
 * acts, through ZoomPresetChosen.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ToolBarAreaPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// The slots are static, so a pointer installed once is fired for every tool bar instance.
        /// </summary>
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

        /// <summary>
        /// The page shown, counted from 1, or 0 while the document has no current page.
        /// RefreshPages sets it to CurrentPageIndex + 1, so the third page, at index 2, shows as 3.
        /// </summary>
        private uint currentPageNum_;
        /// <summary>
        /// RefreshPages copies the document's page count here as a uint.
        /// </summary>
        private uint totalPageCount_;
        /// <summary>
        /// This flag and the page add, delete and auto-arrange flags below are copied by
        /// RefreshPages from the main window's Can… properties; the tool bar has no rule of its own
        /// for them.
        /// </summary>
        private bool isGotoPreviousPageEnable_;
        private bool isGotoNextPageEnable_;
        private bool isPageAddEnable_;
        private bool isPageDeleteEnable_;
        private int isPageAddDeleteVisibility_;
        private bool isPageDirectionEnable_;
        private int currentPageDirectionID_;
        private string pageDirectionStandImageName_;
        private string pageDirectionStandToolTip_;
        private string pageDirectionLiedImageName_;
        private string pageDirectionLiedToolTip_;
        private bool isAutoArrangeSlotEnable_;
        private int isAutoArrangeSlotVisibility_;
        private bool isPreviewTypeEnable_;
        private int isPreviewTypeVisibility_;
        private int currentPreviewTypeID_;
        private bool isSoftProofing_;
        private bool isEnableSoftProofing_;
        private int nestingVisibility_;
        /// <summary>
        /// The preset labels the view offers; CurrentZoomPresetID chooses one of them. It starts
        /// empty, not null.
        /// </summary>
        private List<string> zoomPresetItems_ = new List<string>();
        /// <summary>
        /// Written in two ways. When the view chooses a preset, the CurrentZoomPresetID setter also
        /// sets the preview's preset. ShowZoom calls Set on the field directly, so the view learns
        /// the preset in force without that value being sent back to the preview.
        /// </summary>
        private int currentZoomPresetID_;
        /// <summary>
        /// The zoom percentage text that ShowZoom passes in.
        /// </summary>
        private string displayPreviewScaleString_;
        private bool isZoomInEnable_;
        private bool isZoomOutEnable_;
        /// <summary>
        /// Starts false; ShowZoom sets it to true whenever it reports a zoom.
        /// </summary>
        private bool isFitEnable_;

        public uint CurrentPageNum
        {
            get { return currentPageNum_; }
            // Writing this only updates the shown number; turning pages goes through
            // GotoPreviousPage and GotoNextPage.
            set { Set(ref currentPageNum_, value, currentPageNumChangedCallback_); }
        }

        public uint TotalPageCount
        {
            get { return totalPageCount_; }
            set { Set(ref totalPageCount_, value, totalPageCountChangedCallback_); }
        }

        public bool IsGotoPreviousPageEnable
        {
            get { return isGotoPreviousPageEnable_; }
            set { Set(ref isGotoPreviousPageEnable_, value, isGotoPreviousPageEnableChangedCallback_); }
        }

        public bool IsGotoNextPageEnable
        {
            get { return isGotoNextPageEnable_; }
            set { Set(ref isGotoNextPageEnable_, value, isGotoNextPageEnableChangedCallback_); }
        }

        public bool IsPageAddEnable
        {
            get { return isPageAddEnable_; }
            set { Set(ref isPageAddEnable_, value, isPageAddEnableChangedCallback_); }
        }

        public bool IsPageDeleteEnable
        {
            get { return isPageDeleteEnable_; }
            set { Set(ref isPageDeleteEnable_, value, isPageDeleteEnableChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsPageAddDeleteVisibility
        {
            get { return isPageAddDeleteVisibility_; }
            set { Set(ref isPageAddDeleteVisibility_, value, isPageAddDeleteVisibilityChangedCallback_); }
        }

        public bool IsPageDirectionEnable
        {
            get { return isPageDirectionEnable_; }
            set { Set(ref isPageDirectionEnable_, value, isPageDirectionEnableChangedCallback_); }
        }

        public int CurrentPageDirectionID
        {
            get { return currentPageDirectionID_; }
            set { Set(ref currentPageDirectionID_, value, currentPageDirectionIDChangedCallback_); }
        }

        public string PageDirectionStandImageName
        {
            get { return pageDirectionStandImageName_; }
            set { Set(ref pageDirectionStandImageName_, value, pageDirectionStandImageNameChangedCallback_); }
        }

        public string PageDirectionStandToolTip
        {
            get { return pageDirectionStandToolTip_; }
            set { Set(ref pageDirectionStandToolTip_, value, pageDirectionStandToolTipChangedCallback_); }
        }

        public string PageDirectionLiedImageName
        {
            get { return pageDirectionLiedImageName_; }
            set { Set(ref pageDirectionLiedImageName_, value, pageDirectionLiedImageNameChangedCallback_); }
        }

        public string PageDirectionLiedToolTip
        {
            get { return pageDirectionLiedToolTip_; }
            set { Set(ref pageDirectionLiedToolTip_, value, pageDirectionLiedToolTipChangedCallback_); }
        }

        public bool IsAutoArrangeSlotEnable
        {
            get { return isAutoArrangeSlotEnable_; }
            set { Set(ref isAutoArrangeSlotEnable_, value, isAutoArrangeSlotEnableChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsAutoArrangeSlotVisibility
        {
            get { return isAutoArrangeSlotVisibility_; }
            set { Set(ref isAutoArrangeSlotVisibility_, value, isAutoArrangeSlotVisibilityChangedCallback_); }
        }

        public bool IsPreviewTypeEnable
        {
            get { return isPreviewTypeEnable_; }
            set { Set(ref isPreviewTypeEnable_, value, isPreviewTypeEnableChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsPreviewTypeVisibility
        {
            get { return isPreviewTypeVisibility_; }
            set { Set(ref isPreviewTypeVisibility_, value, isPreviewTypeVisibilityChangedCallback_); }
        }

        public int CurrentPreviewTypeID
        {
            get { return currentPreviewTypeID_; }
            set { Set(ref currentPreviewTypeID_, value, currentPreviewTypeIDChangedCallback_); }
        }

        public bool IsSoftProofing
        {
            get { return isSoftProofing_; }
            set { Set(ref isSoftProofing_, value, isSoftProofingChangedCallback_); }
        }

        public bool IsEnableSoftProofing
        {
            get { return isEnableSoftProofing_; }
            set { Set(ref isEnableSoftProofing_, value, isEnableSoftProofingChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int NestingVisibility
        {
            get { return nestingVisibility_; }
            set { Set(ref nestingVisibility_, value, nestingVisibilityChangedCallback_); }
        }

        public List<string> ZoomPresetItems
        {
            get { return zoomPresetItems_; }
            set { Set(ref zoomPresetItems_, value, zoomPresetItemsChangedCallback_); }
        }

        public int CurrentZoomPresetID
        {
            get { return currentZoomPresetID_; }
            // ZoomPresetChosen runs only when Set returns true, so choosing the preset that is
            // already current sends nothing to the preview.
            set { if (Set(ref currentZoomPresetID_, value, currentZoomPresetIDChangedCallback_)) ZoomPresetChosen(); }
        }

        public string DisplayPreviewScaleString
        {
            get { return displayPreviewScaleString_; }
            set { Set(ref displayPreviewScaleString_, value, displayPreviewScaleStringChangedCallback_); }
        }

        public bool IsZoomInEnable
        {
            get { return isZoomInEnable_; }
            set { Set(ref isZoomInEnable_, value, isZoomInEnableChangedCallback_); }
        }

        public bool IsZoomOutEnable
        {
            get { return isZoomOutEnable_; }
            set { Set(ref isZoomOutEnable_, value, isZoomOutEnableChangedCallback_); }
        }

        public bool IsFitEnable
        {
            get { return isFitEnable_; }
            set { Set(ref isFitEnable_, value, isFitEnableChangedCallback_); }
        }

        public void PageAdd()
        {
            // This command and the page commands below do not touch the page number or the enable
            // flags; those change only when RefreshPages is called with the main window.
            MainWindowPresentationModel.Of(this).PageAdd();
        }

        public void PageDelete()
        {
            MainWindowPresentationModel.Of(this).PageDelete();
        }

        public void GotoPreviousPage()
        {
            MainWindowPresentationModel.Of(this).GotoPreviousPage();
        }

        public void GotoNextPage()
        {
            MainWindowPresentationModel.Of(this).GotoNextPage();
        }

        public void AutoArrangeSlots()
        {
            MainWindowPresentationModel.Of(this).AutoArrangeSlots();
        }

        public void ZoomIn()
        {
            // The shown percentage and the zoom in and out flags change only when ShowZoom reports
            // the preview's new zoom.
            PreviewArea.ZoomIn();
        }

        public void ZoomOut()
        {
            PreviewArea.ZoomOut();
        }

        /// <summary>Fits the whole page into the preview.</summary>
        public void PreviewFit()
        {
            // The preset goes straight to the preview, not through CurrentZoomPresetID. The tool
            // bar's shown preset keeps its old value until ShowZoom reports the result.
            PreviewArea.SetZoomPreset(PreviewAreaPresentationModel.ZoomPresetAllDisplay);
        }

        protected override IntPtr ConstructedSlot
        {
            // The base class reads these two slots for the Constructed and Destructing callbacks,
            // which are static here like the rest.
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
            // Like every installer here, this stores the pointer in its slot and overwrites any
            // earlier one for all tool bar instances.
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
            // This slot fires both when the view chooses a preset and when ShowZoom reports one,
            // because both go through Set with it.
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
