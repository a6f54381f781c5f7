/*
 * Bridges a native correction setting window model to a managed view. Static Install methods store
 * a callback delegate in a static field and then give its function pointer to NativeModule, one
 * slot for each model event. Instance members keep no state: each one gets the model through
 * CorrectionSettingWindowModel and then either passes a value through, converts between links and
 * models with LinkOf and ModelOf, or calls a model action. CorrectionDataList is copied on every
 * read, so the view gets a snapshot and changes the model's list only by assigning a whole
 * collection back. The System.Windows import supplies the Visibility type that IsLRPVisibility
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using NativePresentationModel = System.IntPtr;
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native correction setting window model to managed code. The callbacks are
    /// class-wide, not per instance.
    /// </summary>
    public class CorrectionSettingWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The native handle goes straight to the base constructor, and the class adds no instance
        /// fields, so every window value is read from the model behind that handle.
        /// </summary>
        public CorrectionSettingWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Each field is the only managed root for its callback. The native side holds only a raw
        /// pointer, which does not stop garbage collection.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        /// <summary>
        /// Fifteen Changed slots follow, one for each view property below, from HrpPreviewWindow
        /// through TaskState; the constructed and destructing slots before them have no matching
        /// property.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate correctionDataListChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate correctionLabelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate correctionTypeLabelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentCorrectionDataIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate detailLRPLabelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate hrpPreviewWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isHighLrpSettingIDChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isLRPChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isLRPPreviewEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isLRPVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isMiddleLrpSettingIDChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isNormalLrpSettingIDChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUpdateSettingEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate lrpPreviewWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate taskStateChangedDelegate_;

        /// <summary>
        /// The assignment must come first: once the pointer is published, native code may call it
        /// at any time, so the delegate has to be rooted already.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            // A null delegate makes GetFunctionPointerForDelegate throw ArgumentNullException, so
            // the native setter on the next line is never reached in that case.
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            // The native setter takes a raw pointer, and ToPointer supplies one from the IntPtr,
            // which is why these methods are unsafe.
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Each install method below follows the same three steps for its own slot, and a second
        /// call for a slot replaces the delegate stored there and publishes the new pointer.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCorrectionDataListChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            correctionDataListChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_CorrectionDataListChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCorrectionLabelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            correctionLabelChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_CorrectionLabelChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCorrectionTypeLabelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            correctionTypeLabelChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_CorrectionTypeLabelChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCurrentCorrectionDataIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentCorrectionDataIndexChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_CurrentCorrectionDataIndexChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDetailLRPLabelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            detailLRPLabelChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_DetailLRPLabelChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallHrpPreviewWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            hrpPreviewWindowChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_HrpPreviewWindowChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsHighLrpSettingIDChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isHighLrpSettingIDChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_IsHighLrpSettingIDChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsLRPChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isLRPChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_IsLRPChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsLRPPreviewEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isLRPPreviewEnabledChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_IsLRPPreviewEnabledChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsLRPVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isLRPVisibilityChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_IsLRPVisibilityChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsMiddleLrpSettingIDChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isMiddleLrpSettingIDChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_IsMiddleLrpSettingIDChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsNormalLrpSettingIDChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isNormalLrpSettingIDChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_IsNormalLrpSettingIDChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsUpdateSettingEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isUpdateSettingEnabledChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_IsUpdateSettingEnabledChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallLrpPreviewWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            lrpPreviewWindowChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_LrpPreviewWindowChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallTaskStateChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            taskStateChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CorrectionSettingWindowPresentationModelLink__set_TaskStateChangedDelegate(delegatePointer.ToPointer());
        }

        private CorrectionSettingWindowPresentationModel CorrectionSettingWindowModel
        {
            // ModelAs runs on every access, so this link never keeps its own copy of the model
            // reference.
            get { return ModelAs<CorrectionSettingWindowPresentationModel>(); }
        }

        /// <summary>
        /// Both preview windows are model objects: the getter wraps the current one with LinkOf,
        /// and the setter unwraps the given link with ModelOf before storing it in the model.
        /// </summary>
        public HrpPreviewWindowPresentationModelLink HrpPreviewWindow
        {
            get { return LinkOf<HrpPreviewWindowPresentationModelLink>(CorrectionSettingWindowModel.HrpPreviewWindow); }
            set { CorrectionSettingWindowModel.HrpPreviewWindow = ModelOf<HrpPreviewWindowPresentationModel>(value); }
        }

        public LrpPreviewWindowPresentationModelLink LrpPreviewWindow
        {
            get { return LinkOf<LrpPreviewWindowPresentationModelLink>(CorrectionSettingWindowModel.LrpPreviewWindow); }
            set { CorrectionSettingWindowModel.LrpPreviewWindow = ModelOf<LrpPreviewWindowPresentationModel>(value); }
        }

        /// <summary>
        /// Each read builds a new ObservableCollection from the model's list, so items added to or
        /// removed from the returned collection never reach the model, and two reads return two
        /// separate collection objects.
        /// </summary>
        public ObservableCollection<CorrectionImageDataPresentationModelLink> CorrectionDataList
        {
            get { return new ObservableCollection<CorrectionImageDataPresentationModelLink>(CorrectionSettingWindowModel.CorrectionDataList.Select(LinkOf<CorrectionImageDataPresentationModelLink>)); }
            // Assigning null stores an empty list, not null; otherwise each link is unwrapped with
            // ModelOf and the results are collected with ToList in the same order. For example,
            // assigning three links stores a three-item model list, and assigning null stores zero
            // items.
            set { CorrectionSettingWindowModel.CorrectionDataList = value == null ? new List<CorrectionImageDataPresentationModel>() : value.Select(ModelOf<CorrectionImageDataPresentationModel>).ToList(); }
        }

        /// <summary>
        /// The index passes through unchanged in both directions, and this link does no bounds
        /// check against CorrectionDataList.
        /// </summary>
        public int CurrentCorrectionDataIndex
        {
            get { return CorrectionSettingWindowModel.CurrentCorrectionDataIndex; }
            set { CorrectionSettingWindowModel.CurrentCorrectionDataIndex = value; }
        }

        public Visibility IsLRPVisibility
        {
            // The model's value is cast directly to System.Windows.Visibility, so its number must
            // match that enum: 0 is Visible, 1 is Hidden and 2 is Collapsed. For example, a model
            // value of 2 hides the element and frees its layout space.
            get { return (Visibility)CorrectionSettingWindowModel.IsLRPVisibility; }
        }

        /// <summary>
        /// IsLRP can be written from the view, while IsLRPVisibility and IsLRPPreviewEnabled are
        /// read-only, and setting IsLRP does not change those two through this link.
        /// </summary>
        public bool IsLRP
        {
            get { return CorrectionSettingWindowModel.IsLRP; }
            set { CorrectionSettingWindowModel.IsLRP = value; }
        }

        /// <summary>
        /// IsLRPPreviewEnabled, IsUpdateSettingEnabled and the three labels have only getters, so
        /// only the model changes them, and each has its own Changed slot above.
        /// </summary>
        public bool IsLRPPreviewEnabled
        {
            get { return CorrectionSettingWindowModel.IsLRPPreviewEnabled; }
        }

        /// <summary>
        /// The three setting-ID flags are separate two-way booleans, and this link does not keep
        /// them mutually exclusive: setting one does not clear the others here.
        /// </summary>
        public bool IsNormalLrpSettingID
        {
            get { return CorrectionSettingWindowModel.IsNormalLrpSettingID; }
            set { CorrectionSettingWindowModel.IsNormalLrpSettingID = value; }
        }

        public bool IsMiddleLrpSettingID
        {
            get { return CorrectionSettingWindowModel.IsMiddleLrpSettingID; }
            set { CorrectionSettingWindowModel.IsMiddleLrpSettingID = value; }
        }

        public bool IsHighLrpSettingID
        {
            get { return CorrectionSettingWindowModel.IsHighLrpSettingID; }
            set { CorrectionSettingWindowModel.IsHighLrpSettingID = value; }
        }

        public bool IsUpdateSettingEnabled
        {
            get { return CorrectionSettingWindowModel.IsUpdateSettingEnabled; }
        }

        public string DetailLRPLabel
        {
            get { return CorrectionSettingWindowModel.DetailLRPLabel; }
        }

        public string CorrectionLabel
        {
            get { return CorrectionSettingWindowModel.CorrectionLabel; }
        }

        public string CorrectionTypeLabel
        {
            get { return CorrectionSettingWindowModel.CorrectionTypeLabel; }
        }

        /// <summary>
        /// Unlike IsUpdateSettingEnabled and the labels, TaskState can be written from the view as
        /// well as read.
        /// </summary>
        public bool TaskState
        {
            get { return CorrectionSettingWindowModel.TaskState; }
            set { CorrectionSettingWindowModel.TaskState = value; }
        }

        /// <summary>
        /// Each action below calls the model method of the same name with no arguments and leaves
        /// this link's own state alone, since the link has none.
        /// </summary>
        public void SetCorrectionSetting()
        {
            CorrectionSettingWindowModel.SetCorrectionSetting();
        }

        public void CancelCorrectionSetting()
        {
            CorrectionSettingWindowModel.CancelCorrectionSetting();
        }

        public void ShowPreview()
        {
            CorrectionSettingWindowModel.ShowPreview();
        }

        public void UpdateCheck()
        {
            CorrectionSettingWindowModel.UpdateCheck();
        }

        /// <summary>
        /// This call carries no profile data; the link only passes the notification on to the
        /// model.
        /// </summary>
        public void SystemDidChangeMonitorProfile()
        {
            CorrectionSettingWindowModel.SystemDidChangeMonitorProfile();
        }

        /// <summary>
        /// CheckTaskState returns nothing, so the link gives its caller no result from the check.
        /// </summary>
        public void CheckTaskState()
        {
            CorrectionSettingWindowModel.CheckTaskState();
        }

        public void CancelImageTask()
        {
            CorrectionSettingWindowModel.CancelImageTask();
        }

        /// <summary>
        /// The link keeps nothing from these calls, and the preview windows are reached only
        /// through the HrpPreviewWindow and LrpPreviewWindow properties.
        /// </summary>
        public void OpenHrpPreviewWindow()
        {
            CorrectionSettingWindowModel.OpenHrpPreviewWindow();
        }

        public void OpenLrpPreviewWindow()
        {
            CorrectionSettingWindowModel.OpenLrpPreviewWindow();
        }
    }
}
