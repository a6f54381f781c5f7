/*
 * Connects a native size model, a width and height pair, to managed code. Static Install methods
 * root each callback delegate in a static field before passing its function pointer to native
 * code, so the callbacks are class-wide. Each instance wraps one native model pointer and forwards
 * Width and Height as ints through SizeModel.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public partial class SizePresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// There is one static root per callback kind; installing a kind again replaces its field.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate heightChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate widthChangedDelegate_;

        public SizePresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Roots the delegate before publishing its pointer, because native code may call back as
        /// soon as it has the pointer. Every Install method here follows this order.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            SizePresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            SizePresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            heightChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            SizePresentationModelLink_InstallHeightChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            widthChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            SizePresentationModelLink_InstallWidthChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Fetched from the base class on every access rather than cached.
        /// </summary>
        private SizePresentationModel SizeModel
        {
            get { return ModelAs<SizePresentationModel>(); }
        }

        /// <summary>
        /// Values are forwarded unchanged in both directions. Any range rule, such as rejecting a
        /// negative width, would have to live in the model, not here.
        /// </summary>
        public int Width
        {
            get { return SizeModel.Width; }
            set { SizeModel.Width = value; }
        }

        public int Height
        {
            get { return SizeModel.Height; }
            set { SizeModel.Height = value; }
        }
    }
}
