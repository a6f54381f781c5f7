/*
 * Links a profile model to managed callbacks and exposes its display name. Each install method
 * roots the delegate in a static field, converts it to a function pointer and passes the raw
 * pointer to a registration function. DisplayName reads the model on every access. The constructor
 * only passes the model pointer to the base link.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public partial class ProfileDataPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate displayNameChangedDelegate_;

        public ProfileDataPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            // ToPointer yields a void pointer, which is why the method is marked unsafe. The
            // delegate is stored first, so it is already rooted when the pointer is handed over.
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ProfileDataPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ProfileDataPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Installing again replaces the stored delegate, so the earlier one is no longer held by
        /// this class.
        /// </summary>
        public static unsafe void InstallDisplayNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            displayNameChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ProfileDataPresentationModelLink_InstallDisplayNameChangedDelegate(pointer.ToPointer());
        }

        private ProfileDataPresentationModel ProfileDataModel
        {
            get { return ModelAs<ProfileDataPresentationModel>(); }
        }

        public string DisplayName
        {
            get { return ProfileDataModel.DisplayName; }
        }
    }
}
