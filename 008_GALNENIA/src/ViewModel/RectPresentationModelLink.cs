/*
 * Connects a native integer rectangle model to managed code. Callback registration is class-wide:
 * each static Install method roots its delegate in a static field, then passes the delegate's
 * function pointer to native code, so every instance shares the same callbacks. An instance wraps
 * the native model pointer from its constructor. Its four int properties read and write that model
 * through RectModel with no conversion or checks, so any range rule rests with the model.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public partial class RectPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// There is one static root per callback kind. Installing a kind again replaces its field,
        /// leaving the earlier delegate without this reference.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate heightChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate leftChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate topChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate widthChangedDelegate_;

        /// <summary>
        /// Wraps a native model made elsewhere; the pointer goes unchanged to the base constructor.
        /// </summary>
        public RectPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// The field is set before the pointer is made and published, so the delegate cannot be
        /// collected while native code may already be calling it. The other Install methods keep
        /// the same order.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            heightChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectPresentationModelLink_InstallHeightChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallLeftChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            leftChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectPresentationModelLink_InstallLeftChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallTopChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            topChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectPresentationModelLink_InstallTopChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            widthChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectPresentationModelLink_InstallWidthChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Asks the base class for the typed model on every access instead of caching it.
        /// </summary>
        private RectPresentationModel RectModel
        {
            get { return ModelAs<RectPresentationModel>(); }
        }

        /// <summary>
        /// Values pass straight through. Setting Left to -5 hands -5 to the model unchanged,
        /// because this link neither clamps nor validates. Top, Width and Height behave the same
        /// way.
        /// </summary>
        public int Left
        {
            get { return RectModel.Left; }
            set { RectModel.Left = value; }
        }

        public int Top
        {
            get { return RectModel.Top; }
            set { RectModel.Top = value; }
        }

        public int Width
        {
            get { return RectModel.Width; }
            set { RectModel.Width = value; }
        }

        public int Height
        {
            get { return RectModel.Height; }
            set { RectModel.Height = value; }
        }
    }
}
