using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.CustomPrintQualityWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class CustomPrintQualityWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentCustomPrintQualityIndexChangedCallback_;
        internal static IntPtr customPrintQualitiesChangedCallback_;
        internal static IntPtr destructingCallback_;

        private List<PrintQualityInfoPresentationModel> customPrintQualities_ = new List<PrintQualityInfoPresentationModel>();
        // No level until the window is loaded: the level chosen then reaches the view through its Changed, even the first.
        private int currentCustomPrintQualityIndex_ = -1;

        public List<PrintQualityInfoPresentationModel> CustomPrintQualities
        {
            get { return customPrintQualities_; }
            set { Set(ref customPrintQualities_, value, customPrintQualitiesChangedCallback_); }
        }

        public int CurrentCustomPrintQualityIndex
        {
            get { return currentCustomPrintQualityIndex_; }
            set { Set(ref currentCustomPrintQualityIndex_, value, currentCustomPrintQualityIndexChangedCallback_); }
        }

        /// <summary>Makes the chosen custom print quality (if the medium allows it) the print settings' quality, then closes.</summary>
        public void OK()
        {
            var parent = Parent as PrintSettingsAreaPresentationModel;
            var index = currentCustomPrintQualityIndex_;
            if (parent != null && index >= 0 && index < customPrintQualities_.Count && customPrintQualities_[index].IsEnabled)
            {
                parent.SelectCustomPrintQuality(index);
            }
            Cancel();
        }

        /// <summary>Closes the window through the print settings area that opened it.</summary>
        public void Cancel()
        {
            var parent = Parent as PrintSettingsAreaPresentationModel;
            if (parent != null)
            {
                parent.CloseCustomPrintQualityWindow();
            }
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
        internal static unsafe void CustomPrintQualityWindowPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.CustomPrintQualityWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void CustomPrintQualityWindowPresentationModelLink__set_CurrentCustomPrintQualityIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.CustomPrintQualityWindowPresentationModel.currentCustomPrintQualityIndexChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void CustomPrintQualityWindowPresentationModelLink__set_CustomPrintQualitiesChangedDelegate(void* callback)
        {
            galnenia.view_model.CustomPrintQualityWindowPresentationModel.customPrintQualitiesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void CustomPrintQualityWindowPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.CustomPrintQualityWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }
    }
}
