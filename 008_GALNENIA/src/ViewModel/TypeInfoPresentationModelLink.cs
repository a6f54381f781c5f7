/*
 * Connects a native type-information model to managed code and exposes its Name. Three static
 * Install methods root their callback delegates in static fields before passing function pointers
 * to native code, so the callbacks are shared by all instances. Each instance wraps one native
 * model pointer and reads or writes Name through TypeInfoModel.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public partial class TypeInfoPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;

        /// <summary>
        /// Wraps a native model made elsewhere; the pointer goes unchanged to the base constructor.
        /// </summary>
        public TypeInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// The field is assigned first, so the delegate is rooted before native code can call it.
        /// The other two installs keep the same order.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TypeInfoPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TypeInfoPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TypeInfoPresentationModelLink_InstallNameChangedDelegate(pointer.ToPointer());
        }

        private TypeInfoPresentationModel TypeInfoModel
        {
            get { return ModelAs<TypeInfoPresentationModel>(); }
        }

        /// <summary>
        /// Name goes to and from the model unchanged. This link adds no null or empty-string check.
        /// </summary>
        public string Name
        {
            get { return TypeInfoModel.Name; }
            set { TypeInfoModel.Name = value; }
        }
    }
}
