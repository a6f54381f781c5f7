/*
 * Holds the correction setting window: the list of correction images with the current one, the LRP
 * choice and its three levels, labels, the task state and the two preview windows, HRP and LRP.
 * Each setter hands its field and static slot to Set; the seventeen installers in NativeModule
 * fill the slots, which every window shares. The window is opened and ended by
 * ColorManagementSettingsAreaPresentationModel, and SetCorrectionSetting and
 * CancelCorrectionSetting close it by calling back into that parent. The window makes, keeps and
 * ends its two preview models itself, and ShowPreview picks one of them by IsLRP.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class CorrectionSettingWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Seventeen static slots, each IntPtr.Zero until its installer runs.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr correctionDataListChangedCallback_;
        internal static IntPtr correctionLabelChangedCallback_;
        internal static IntPtr correctionTypeLabelChangedCallback_;
        internal static IntPtr currentCorrectionDataIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr detailLRPLabelChangedCallback_;
        internal static IntPtr hrpPreviewWindowChangedCallback_;
        internal static IntPtr isHighLrpSettingIDChangedCallback_;
        internal static IntPtr isLRPChangedCallback_;
        internal static IntPtr isLRPPreviewEnabledChangedCallback_;
        internal static IntPtr isLRPVisibilityChangedCallback_;
        internal static IntPtr isMiddleLrpSettingIDChangedCallback_;
        internal static IntPtr isNormalLrpSettingIDChangedCallback_;
        internal static IntPtr isUpdateSettingEnabledChangedCallback_;
        internal static IntPtr lrpPreviewWindowChangedCallback_;
        internal static IntPtr taskStateChangedCallback_;

        /// <summary>
        /// Null until the matching Open method runs, and null again after the matching Close.
        /// </summary>
        private HrpPreviewWindowPresentationModel hrpPreviewWindow_;
        private LrpPreviewWindowPresentationModel lrpPreviewWindow_;
        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        private List<CorrectionImageDataPresentationModel> correctionDataList_ = new List<CorrectionImageDataPresentationModel>();
        /// <summary>
        /// Index into CorrectionDataList, 0 even while the list is empty.
        /// </summary>
        private int currentCorrectionDataIndex_;
        /// <summary>
        /// Starts at 2, Collapsed, so the LRP part takes no space until set.
        /// </summary>
        private int isLRPVisibility_ = 2;
        /// <summary>
        /// Decides which preview ShowPreview opens: true the LRP one, false the HRP one.
        /// </summary>
        private bool isLRP_;
        private bool isLRPPreviewEnabled_;
        /// <summary>
        /// The three level flags are stored apart; nothing here keeps exactly one of them true.
        /// </summary>
        private bool isNormalLrpSettingID_;
        private bool isMiddleLrpSettingID_;
        private bool isHighLrpSettingID_;
        private bool isUpdateSettingEnabled_;
        private string detailLRPLabel_;
        private string correctionLabel_;
        private string correctionTypeLabel_;
        /// <summary>
        /// False until CheckTaskState or a caller sets it.
        /// </summary>
        private bool taskState_;

        public HrpPreviewWindowPresentationModel HrpPreviewWindow
        {
            get { return hrpPreviewWindow_; }
            // Open and Close assign through this setter, so each new preview and each clearing
            // goes through the hrpPreviewWindowChanged slot; LrpPreviewWindow works the same way.
            set { Set(ref hrpPreviewWindow_, value, hrpPreviewWindowChangedCallback_); }
        }

        public LrpPreviewWindowPresentationModel LrpPreviewWindow
        {
            get { return lrpPreviewWindow_; }
            set { Set(ref lrpPreviewWindow_, value, lrpPreviewWindowChangedCallback_); }
        }

        public List<CorrectionImageDataPresentationModel> CorrectionDataList
        {
            get { return correctionDataList_; }
            // Like every setter here, it passes field, value and slot to Set and changes nothing
            // else.
            set { Set(ref correctionDataList_, value, correctionDataListChangedCallback_); }
        }

        public int CurrentCorrectionDataIndex
        {
            get { return currentCorrectionDataIndex_; }
            set { Set(ref currentCorrectionDataIndex_, value, currentCorrectionDataIndexChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int IsLRPVisibility
        {
            get { return isLRPVisibility_; }
            set { Set(ref isLRPVisibility_, value, isLRPVisibilityChangedCallback_); }
        }

        public bool IsLRP
        {
            get { return isLRP_; }
            // Changing it here does not open or close a preview; ShowPreview reads it only when
            // called.
            set { Set(ref isLRP_, value, isLRPChangedCallback_); }
        }

        public bool IsLRPPreviewEnabled
        {
            get { return isLRPPreviewEnabled_; }
            set { Set(ref isLRPPreviewEnabled_, value, isLRPPreviewEnabledChangedCallback_); }
        }

        public bool IsNormalLrpSettingID
        {
            get { return isNormalLrpSettingID_; }
            set { Set(ref isNormalLrpSettingID_, value, isNormalLrpSettingIDChangedCallback_); }
        }

        public bool IsMiddleLrpSettingID
        {
            get { return isMiddleLrpSettingID_; }
            set { Set(ref isMiddleLrpSettingID_, value, isMiddleLrpSettingIDChangedCallback_); }
        }

        public bool IsHighLrpSettingID
        {
            get { return isHighLrpSettingID_; }
            set { Set(ref isHighLrpSettingID_, value, isHighLrpSettingIDChangedCallback_); }
        }

        public bool IsUpdateSettingEnabled
        {
            get { return isUpdateSettingEnabled_; }
            set { Set(ref isUpdateSettingEnabled_, value, isUpdateSettingEnabledChangedCallback_); }
        }

        public string DetailLRPLabel
        {
            get { return detailLRPLabel_; }
            set { Set(ref detailLRPLabel_, value, detailLRPLabelChangedCallback_); }
        }

        public string CorrectionLabel
        {
            get { return correctionLabel_; }
            set { Set(ref correctionLabel_, value, correctionLabelChangedCallback_); }
        }

        public string CorrectionTypeLabel
        {
            get { return correctionTypeLabel_; }
            set { Set(ref correctionTypeLabel_, value, correctionTypeLabelChangedCallback_); }
        }

        public bool TaskState
        {
            get { return taskState_; }
            set { Set(ref taskState_, value, taskStateChangedCallback_); }
        }

        /// <summary>Applies the chosen correction to the target images and closes the window.</summary>
        public void SetCorrectionSetting()
        {
            // ApplyCorrection runs before the window closes, so the correction is applied while
            // the window's model is still alive.
            ApplyCorrection();
            // Closing goes through the parent, which ends its correction setting window; with
            // another parent or none, the correction is still applied and nothing closes the
            // window here.
            CancelCorrectionSetting();
        }

        /// <summary>Closes the window through the color-management settings area that opened it.</summary>
        public void CancelCorrectionSetting()
        {
            // The as cast gives null for any other parent, and nothing is closed here.
            var parent = Parent as ColorManagementSettingsAreaPresentationModel;
            if (parent != null)
            {
                parent.CloseCorrectionSettingWindow();
            }
        }

        /// <summary>Shows the preview of the chosen correction: the LRP levels side by side, or the image with and without the correction.</summary>
        public void ShowPreview()
        {
            // Reads the field, so the choice follows IsLRP as last set.
            if (isLRP_)
            {
                OpenLrpPreviewWindow();
            }
            else
            {
                OpenHrpPreviewWindow();
            }
        }

        /// <summary>Follows a changed check box or level of the window: its description and its images.</summary>
        public void UpdateCheck()
        {
            // Passes straight to ShowChoice, which SystemDidChangeMonitorProfile also runs.
            ShowChoice();
        }

        /// <summary>Redraws the correction images, and those of an open preview, for a new monitor profile.</summary>
        public void SystemDidChangeMonitorProfile()
        {
            // The window's own images are redrawn first, then each preview that exists; a preview
            // is redrawn even if it reports IsClosed, since only null is checked.
            ShowChoice();
            if (hrpPreviewWindow_ != null)
            {
                hrpPreviewWindow_.SystemDidChangeMonitorProfile();
            }
            if (lrpPreviewWindow_ != null)
            {
                lrpPreviewWindow_.SystemDidChangeMonitorProfile();
            }
        }

        /// <summary>
        /// Sets TaskState to whether an image task of the window still runs. The window makes its
        /// images at once and runs none, so TaskState becomes false.
        /// </summary>
        public void CheckTaskState()
        {
            // Set through the property, so the taskStateChanged slot goes to Set with false.
            TaskState = false;
        }

        /// <summary>Asks the window's image tasks to stop; it runs none.</summary>
        public void CancelImageTask()
        {
        }

        /// <summary>Makes the HRP preview window's model (Constructed), fills it with its images, then hands it to HrpPreviewWindow, whose view opens it modally.</summary>
        public void OpenHrpPreviewWindow()
        {
            // The IsClosed check lets a new model replace one that reports itself closed, even
            // when CloseHrpPreviewWindow never ran for it.
            if (hrpPreviewWindow_ == null || hrpPreviewWindow_.IsClosed)
            {
                // Filled by ShowImages before it is assigned, so the property change carries a
                // window that already holds its images.
                var window = Construct(new HrpPreviewWindowPresentationModel());
                window.ShowImages();
                HrpPreviewWindow = window;
            }
        }

        /// <summary>Makes the LRP preview window's model (Constructed), fills it with its images, then hands it to LrpPreviewWindow, whose view opens it modally.</summary>
        public void OpenLrpPreviewWindow()
        {
            // Same rule as the HRP preview, for the LRP one.
            if (lrpPreviewWindow_ == null || lrpPreviewWindow_.IsClosed)
            {
                var window = Construct(new LrpPreviewWindowPresentationModel());
                window.ShowImages();
                LrpPreviewWindow = window;
            }
        }

        /// <summary>Ends the HRP preview window's model (Destructing fires) and clears it.</summary>
        public void CloseHrpPreviewWindow()
        {
            // Read once into a local; Destruct runs before the property is cleared, and with no
            // preview the call does nothing.
            var hrpPreviewWindow = hrpPreviewWindow_;
            if (hrpPreviewWindow != null)
            {
                hrpPreviewWindow.Destruct();
                HrpPreviewWindow = null;
            }
        }

        /// <summary>Ends the LRP preview window's model (Destructing fires) and clears it.</summary>
        public void CloseLrpPreviewWindow()
        {
            // Same steps as CloseHrpPreviewWindow, for the LRP preview.
            var lrpPreviewWindow = lrpPreviewWindow_;
            if (lrpPreviewWindow != null)
            {
                lrpPreviewWindow.Destruct();
                LrpPreviewWindow = null;
            }
        }

        protected override IntPtr ConstructedSlot
        {
            // Returns the shared static slot, so a reinstall reaches windows already made.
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
        /// Each installer casts the native pointer to IntPtr and stores it, replacing any earlier
        /// one for every window. This one feeds ConstructedSlot.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CorrectionDataList setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_CorrectionDataListChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.correctionDataListChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CorrectionLabel setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_CorrectionLabelChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.correctionLabelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CorrectionTypeLabel setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_CorrectionTypeLabelChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.correctionTypeLabelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the CurrentCorrectionDataIndex setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_CurrentCorrectionDataIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.currentCorrectionDataIndexChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds DestructingSlot.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the DetailLRPLabel setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_DetailLRPLabelChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.detailLRPLabelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the HrpPreviewWindow setter, and through it OpenHrpPreviewWindow and
        /// CloseHrpPreviewWindow.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_HrpPreviewWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.hrpPreviewWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsHighLrpSettingID setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_IsHighLrpSettingIDChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.isHighLrpSettingIDChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsLRP setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_IsLRPChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.isLRPChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsLRPPreviewEnabled setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_IsLRPPreviewEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.isLRPPreviewEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsLRPVisibility setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_IsLRPVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.isLRPVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsMiddleLrpSettingID setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_IsMiddleLrpSettingIDChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.isMiddleLrpSettingIDChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsNormalLrpSettingID setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_IsNormalLrpSettingIDChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.isNormalLrpSettingIDChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the IsUpdateSettingEnabled setter.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_IsUpdateSettingEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.isUpdateSettingEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the LrpPreviewWindow setter, and through it the LRP open and close methods.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_LrpPreviewWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.lrpPreviewWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Feeds the TaskState setter, which CheckTaskState uses.
        /// </summary>
        internal static unsafe void CorrectionSettingWindowPresentationModelLink__set_TaskStateChangedDelegate(void* callback)
        {
            galnenia.view_model.CorrectionSettingWindowPresentationModel.taskStateChangedCallback_ = (IntPtr)callback;
        }
    }
}
