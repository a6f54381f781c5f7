using System;
using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.CRPSettingWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class CRPSettingWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr crpSrttingDatasChangedCallback_;
        internal static IntPtr destructingCallback_;

        private List<CRPSettingDataPresentationModel> crpSrttingDatas_ = new List<CRPSettingDataPresentationModel>();

        public List<CRPSettingDataPresentationModel> CrpSrttingDatas
        {
            get { return crpSrttingDatas_; }
            set { Set(ref crpSrttingDatas_, value, crpSrttingDatasChangedCallback_); }
        }

        /// <summary>Keeps which images print with DRP, then closes the window through the print settings area.</summary>
        public void SetDRPSetting()
        {
            var parent = Parent as PrintSettingsAreaPresentationModel;
            if (parent != null)
            {
                parent.SetDRPImages(imageIds_.Where((id, i) => crpSrttingDatas_[i].IsDRP));
            }
            CancelDRPSetting();
        }

        /// <summary>Closes the window through the print settings area that opened it.</summary>
        public void CancelDRPSetting()
        {
            var parent = Parent as PrintSettingsAreaPresentationModel;
            if (parent != null)
            {
                parent.CloseCrpSettingWindow();
            }
        }

        /// <summary>Redraws the thumbnails for a new monitor profile: each is handed to the view anew.</summary>
        public void SystemDidChangeMonitorProfile()
        {
            DrawThumbnails(crpSrttingDatas_);
        }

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
    internal static partial class NativeModule
    {
        internal static unsafe void CRPSettingWindowPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.CRPSettingWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void CRPSettingWindowPresentationModelLink__set_CrpSrttingDatasChangedDelegate(void* callback)
        {
            galnenia.view_model.CRPSettingWindowPresentationModel.crpSrttingDatasChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void CRPSettingWindowPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.CRPSettingWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }
    }
}
