/*
 * Connects the CRP setting window's view model to its presentation model. The static install
 * methods root each callback delegate in a field, then hand its function pointer to NativeModule,
 * so all instances share the same callbacks. Every property and command reaches the model through
 * CRPSettingWindowModel. The list of setting data crosses between links and models in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using NativePresentationModel = System.IntPtr;
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native CRP setting window model to managed code. The callbacks are
    /// class-wide, not per instance.
    /// </summary>
    public class CRPSettingWindowPresentationModelLink : WindowPresentationModelLink
    {
        public CRPSettingWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// These fields keep each delegate reachable, so the published function pointer stays
        /// valid. A second install replaces the delegate and republishes the pointer.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate crpSrttingDatasChangedDelegate_;

        /// <summary>
        /// The assignment must come first: once the pointer is published, native code may call it
        /// at any time, so the delegate has to be rooted already.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CRPSettingWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CRPSettingWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Uses the same order as the other installs: the delegate is rooted first and then
        /// published.
        /// </summary>
        public static unsafe void InstallCrpSrttingDatasChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            crpSrttingDatasChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CRPSettingWindowPresentationModelLink__set_CrpSrttingDatasChangedDelegate(delegatePointer.ToPointer());
        }

        private CRPSettingWindowPresentationModel CRPSettingWindowModel
        {
            // ModelAs throws ObjectDisposedException once the link has let go of its model, so
            // every member below throws after disposal instead of returning a default.
            get { return ModelAs<CRPSettingWindowPresentationModel>(); }
        }

        public ObservableCollection<CRPSettingDataPresentationModelLink> CrpSrttingDatas
        {
            // Builds a new collection on each read, mapping each model to its link. Edits to that
            // collection reach the model only when assigned back through the setter.
            get { return new ObservableCollection<CRPSettingDataPresentationModelLink>(CRPSettingWindowModel.CrpSrttingDatas.Select(LinkOf<CRPSettingDataPresentationModelLink>)); }
            // Null is stored as an empty list, so the model never receives a null list. Each link
            // is mapped back through ModelOf, and a null link becomes a null entry.
            set { CRPSettingWindowModel.CrpSrttingDatas = value == null ? new List<CRPSettingDataPresentationModel>() : value.Select(ModelOf<CRPSettingDataPresentationModel>).ToList(); }
        }

        /// <summary>
        /// The three commands only forward to the model; their effect happens there.
        /// </summary>
        public void SetDRPSetting()
        {
            CRPSettingWindowModel.SetDRPSetting();
        }

        public void CancelDRPSetting()
        {
            CRPSettingWindowModel.CancelDRPSetting();
        }

        public void SystemDidChangeMonitorProfile()
        {
            CRPSettingWindowModel.SystemDidChangeMonitorProfile();
        }
    }
}
