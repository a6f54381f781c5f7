using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RegistrationMarksWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr cornerMarksItemsChangedCallback_;
        internal static IntPtr cornerMarksTypesChangedCallback_;
        internal static IntPtr currentCornerMarksTypeIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isUsingCenterMarksChangedCallback_;
        internal static IntPtr isUsingCornerMarksChangedCallback_;
        internal static IntPtr isUsingInnerCornerMarksChangedCallback_;
        internal static IntPtr numberOfDecimalsChangedCallback_;
        internal static IntPtr offsetPositionMaximumStrChangedCallback_;
        internal static IntPtr offsetPositionMinimumStrChangedCallback_;
        internal static IntPtr offsetPositionRangeLabelChangedCallback_;
        internal static IntPtr offsetPositionStrChangedCallback_;
        internal static IntPtr offsetPositionUnitChangedCallback_;
        internal static IntPtr offsetPositionUnitStrChangedCallback_;
        internal static IntPtr usingInnerCornerMarksEnableChangedCallback_;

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

namespace GALNENIA.ViewModel.Windows
{
    partial class RegistrationMarksWindowPresentationModelLink
    {
        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallCornerMarksItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.cornerMarksItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallCornerMarksTypesChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.cornerMarksTypesChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallCurrentCornerMarksTypeIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.currentCornerMarksTypeIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallIsUsingCenterMarksChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.isUsingCenterMarksChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallIsUsingCornerMarksChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.isUsingCornerMarksChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallIsUsingInnerCornerMarksChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.isUsingInnerCornerMarksChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallNumberOfDecimalsChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionMaximumStrChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionMaximumStrChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionMinimumStrChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionMinimumStrChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionRangeLabelChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionRangeLabelChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionStrChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionStrChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionUnitChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionUnitChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionUnitStrChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionUnitStrChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallUsingInnerCornerMarksEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.usingInnerCornerMarksEnableChangedCallback_ = (IntPtr)callback;
        }
    }
}
