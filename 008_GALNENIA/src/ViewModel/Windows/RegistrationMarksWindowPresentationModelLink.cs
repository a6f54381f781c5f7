using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel.Windows
{
    public partial class RegistrationMarksWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate cornerMarksItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate cornerMarksTypesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentCornerMarksTypeIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingCenterMarksChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingCornerMarksChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingInnerCornerMarksChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate numberOfDecimalsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionMaximumStrChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionMinimumStrChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionRangeLabelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionStrChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionUnitChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionUnitStrChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate usingInnerCornerMarksEnableChangedDelegate_;

        public RegistrationMarksWindowPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCornerMarksItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            cornerMarksItemsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallCornerMarksItemsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCornerMarksTypesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            cornerMarksTypesChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallCornerMarksTypesChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCurrentCornerMarksTypeIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentCornerMarksTypeIndexChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallCurrentCornerMarksTypeIndexChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsUsingCenterMarksChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isUsingCenterMarksChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallIsUsingCenterMarksChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsUsingCornerMarksChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isUsingCornerMarksChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallIsUsingCornerMarksChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsUsingInnerCornerMarksChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isUsingInnerCornerMarksChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallIsUsingInnerCornerMarksChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallNumberOfDecimalsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            numberOfDecimalsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallNumberOfDecimalsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionMaximumStrChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionMaximumStrChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionMaximumStrChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionMinimumStrChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionMinimumStrChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionMinimumStrChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionRangeLabelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionRangeLabelChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionRangeLabelChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionStrChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionStrChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionStrChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionUnitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionUnitChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionUnitChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionUnitStrChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionUnitStrChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionUnitStrChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallUsingInnerCornerMarksEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            usingInnerCornerMarksEnableChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallUsingInnerCornerMarksEnableChangedDelegate(pointer.ToPointer());
        }
    }
}
