using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using NativePresentationModel = System.IntPtr;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native GW frame-size edit window model to managed code. It registers one static
    /// callback per observable value. These cover name, width, height and their ranges and limits,
    /// decimals, length limits, unit selection, aspect-ratio locking and the increment constant.
    /// </summary>
    public class GWFrameSizeEditWindowPresentationModelLink : WindowPresentationModelLink
    {
        public GWFrameSizeEditWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Every delegate passed to native code is kept in a static field of the same name. A
        /// pointer from Marshal.GetFunctionPointerForDelegate stays valid only while its delegate
        /// is reachable. A delegate held only by native code can be collected, and the next change
        /// notification would then crash or corrupt memory. When you add a new notification, add
        /// both a field here and an installer that assigns it before calling native code.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate widthChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate heightChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate widthRangeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate heightRangeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate minWidthChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxWidthChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate minHeightChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxHeightChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate numberOfDecimalsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxLengthOfNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxLengthOfLengthChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate useMilimeterChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate useInchChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate unitChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isAspectRatioFixedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate canBeAspectRatioFixedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate incrementConstantChangedDelegate_;

        /// <summary>
        /// The installers share one order: assign the static field, get the function pointer, pass
        /// it to native code. Reversing the first and last steps leaves a window where native code
        /// holds a pointer to an unrooted delegate. Calling an installer twice replaces the
        /// callback for every instance, because the field is static. The earlier delegate is then
        /// free to be collected, so native code must use only the newest pointer. A null delegate
        /// throws ArgumentNullException after the field has already been set to null.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_NameChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            widthChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_WidthChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            heightChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_HeightChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// The range callbacks are separate from the min/max callbacks below. Each one is
        /// registered and rooted on its own, and installing one does not install the others.
        /// </summary>
        public static unsafe void InstallWidthRangeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            widthRangeChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_WidthRangeChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallHeightRangeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            heightRangeChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_HeightRangeChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMinWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            minWidthChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_MinWidthChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMaxWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxWidthChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_MaxWidthChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMinHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            minHeightChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_MinHeightChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMaxHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxHeightChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_MaxHeightChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallNumberOfDecimalsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            numberOfDecimalsChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_NumberOfDecimalsChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMaxLengthOfNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLengthOfNameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_MaxLengthOfNameChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMaxLengthOfLengthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLengthOfLengthChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_MaxLengthOfLengthChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// The unit notifications each have their own installer as well. Each keeps its own
        /// delegate alive independently.
        /// </summary>
        public static unsafe void InstallUseMilimeterChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            useMilimeterChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_UseMilimeterChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallUseInchChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            useInchChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_UseInchChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallUnitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unitChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_UnitChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsAspectRatioFixedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isAspectRatioFixedChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_IsAspectRatioFixedChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCanBeAspectRatioFixedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            canBeAspectRatioFixedChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_CanBeAspectRatioFixedChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Last installer; it follows the same store-then-register order.
        /// </summary>
        public static unsafe void InstallIncrementConstantChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            incrementConstantChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.GWFrameSizeEditWindowPresentationModelLink__set_IncrementConstantChangedDelegate(delegatePointer.ToPointer());
        }

        private GWFrameSizeEditWindowPresentationModel GWFrameSizeEditWindowModel
        {
            get { return ModelAs<GWFrameSizeEditWindowPresentationModel>(); }
        }

        public bool CanBeAspectRatioFixed
        {
            get { return GWFrameSizeEditWindowModel.CanBeAspectRatioFixed; }
        }

        public string Height
        {
            get { return GWFrameSizeEditWindowModel.Height; }
            set { GWFrameSizeEditWindowModel.Height = value; }
        }

        public string HeightRange
        {
            get { return GWFrameSizeEditWindowModel.HeightRange; }
        }

        public string IncrementConstant
        {
            get { return GWFrameSizeEditWindowModel.IncrementConstant; }
        }

        public bool IsAspectRatioFixed
        {
            get { return GWFrameSizeEditWindowModel.IsAspectRatioFixed; }
            set { GWFrameSizeEditWindowModel.IsAspectRatioFixed = value; }
        }

        public string MaxHeight
        {
            get { return GWFrameSizeEditWindowModel.MaxHeight; }
        }

        public byte MaxLengthOfLength
        {
            get { return GWFrameSizeEditWindowModel.MaxLengthOfLength; }
        }

        public byte MaxLengthOfName
        {
            get { return GWFrameSizeEditWindowModel.MaxLengthOfName; }
        }

        public string MaxWidth
        {
            get { return GWFrameSizeEditWindowModel.MaxWidth; }
        }

        public string MinHeight
        {
            get { return GWFrameSizeEditWindowModel.MinHeight; }
        }

        public string MinWidth
        {
            get { return GWFrameSizeEditWindowModel.MinWidth; }
        }

        public string Name
        {
            get { return GWFrameSizeEditWindowModel.Name; }
            set { GWFrameSizeEditWindowModel.Name = value; }
        }

        public byte NumberOfDecimals
        {
            get { return GWFrameSizeEditWindowModel.NumberOfDecimals; }
        }

        public string Unit
        {
            get { return GWFrameSizeEditWindowModel.Unit; }
        }

        public bool UseInch
        {
            get { return GWFrameSizeEditWindowModel.UseInch; }
            set { GWFrameSizeEditWindowModel.UseInch = value; }
        }

        public bool UseMilimeter
        {
            get { return GWFrameSizeEditWindowModel.UseMilimeter; }
            set { GWFrameSizeEditWindowModel.UseMilimeter = value; }
        }

        public string Width
        {
            get { return GWFrameSizeEditWindowModel.Width; }
            set { GWFrameSizeEditWindowModel.Width = value; }
        }

        public string WidthRange
        {
            get { return GWFrameSizeEditWindowModel.WidthRange; }
        }

        public void Ok()
        {
            GWFrameSizeEditWindowModel.Ok();
        }

        public void Cancel()
        {
            GWFrameSizeEditWindowModel.Cancel();
        }
    }
}
