using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using NativePresentationModel = System.IntPtr;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native favorite-register window model to managed code. The callbacks are
    /// class-wide, not per instance.
    /// </summary>
    public class FavoriteRegisterWindowPresentationModelLink : WindowPresentationModelLink
    {
        public FavoriteRegisterWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Each field is the only managed root for its callback. The native side holds only a raw
        /// pointer, which does not stop garbage collection.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxLengthOfNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isRegisterEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isOKChangedDelegate_;

        /// <summary>
        /// The assignment must come first: once the pointer is published, native code may call it
        /// at any time, so the delegate has to be rooted already. Re-installing swaps in the new
        /// callback and releases the old one. A null argument throws from
        /// GetFunctionPointerForDelegate after the field is cleared.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.FavoriteRegisterWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.FavoriteRegisterWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.FavoriteRegisterWindowPresentationModelLink__set_NameChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMaxLengthOfNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLengthOfNameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.FavoriteRegisterWindowPresentationModelLink__set_MaxLengthOfNameChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsRegisterEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isRegisterEnabledChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.FavoriteRegisterWindowPresentationModelLink__set_IsRegisterEnabledChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Same pattern: root the delegate, then register its pointer with native code.
        /// </summary>
        public static unsafe void InstallIsOKChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isOKChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.FavoriteRegisterWindowPresentationModelLink__set_IsOKChangedDelegate(delegatePointer.ToPointer());
        }

        private FavoriteRegisterWindowPresentationModel FavoriteRegisterWindowModel
        {
            get { return ModelAs<FavoriteRegisterWindowPresentationModel>(); }
        }

        public bool IsOK
        {
            get { return FavoriteRegisterWindowModel.IsOK; }
            set { FavoriteRegisterWindowModel.IsOK = value; }
        }

        public bool IsRegisterEnabled
        {
            get { return FavoriteRegisterWindowModel.IsRegisterEnabled; }
            set { FavoriteRegisterWindowModel.IsRegisterEnabled = value; }
        }

        public byte MaxLengthOfName
        {
            get { return FavoriteRegisterWindowModel.MaxLengthOfName; }
            set { FavoriteRegisterWindowModel.MaxLengthOfName = value; }
        }

        public string Name
        {
            get { return FavoriteRegisterWindowModel.Name; }
            set { FavoriteRegisterWindowModel.Name = value; }
        }

        public void Ok()
        {
            FavoriteRegisterWindowModel.Ok();
        }

        public void Cancel()
        {
            FavoriteRegisterWindowModel.Cancel();
        }
    }
}
