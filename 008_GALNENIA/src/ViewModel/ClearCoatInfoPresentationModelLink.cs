using System;
using System.Runtime.InteropServices;
using NativePresentationModel = System.IntPtr;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>
    /// Links one native clear-coat setting model (a name) to managed code. The callbacks are
    /// class-wide, not per instance.
    /// </summary>
    public class ClearCoatInfoPresentationModelLink : ObjectPresentationModelLink
    {
        public ClearCoatInfoPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Each field is the only managed root for its callback. The native side holds only a raw
        /// pointer, which does not stop garbage collection.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;

        /// <summary>
        /// The assignment must come first: once the pointer is published, native code may call it
        /// at any time, so the delegate has to be rooted already.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ClearCoatInfoPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ClearCoatInfoPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ClearCoatInfoPresentationModelLink__set_NameChangedDelegate(delegatePointer.ToPointer());
        }

        private ClearCoatInfoPresentationModel ClearCoatInfoModel
        {
            get { return ModelAs<ClearCoatInfoPresentationModel>(); }
        }

        public string Name
        {
            get { return ClearCoatInfoModel.Name; }
            set { ClearCoatInfoModel.Name = value; }
        }
    }
}
