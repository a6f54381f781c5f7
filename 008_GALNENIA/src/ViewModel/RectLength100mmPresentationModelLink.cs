/*
 * Connects a native rectangle model, whose four edges are themselves Length100mm models, to
 * managed code. Callback registration is class-wide. Each static Install method stores its
 * delegate in a static field and then passes the delegate's function pointer to native code, so
 * every instance shares the same callbacks. Each instance wraps one native model pointer given to
 * its constructor. The Left, Top, Width and Height properties reach that model through
 * RectLength100mmModel. They convert between child models and their links with LinkOf and ModelOf,
 * so callers handle only links.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public partial class RectLength100mmPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// There is one field per callback kind. Installing the same kind a second time replaces
        /// the stored delegate, and from then on this class roots only the new one.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate heightChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate leftChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate topChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate widthChangedDelegate_;

        /// <summary>
        /// Wraps a native model made elsewhere. The pointer goes unchanged to the base constructor,
        /// and this constructor does not create a model itself.
        /// </summary>
        public RectLength100mmPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// The delegate is stored before it is converted, so it is already rooted when native code
        /// receives the pointer and may call back. ToPointer turns the IntPtr into the raw void*
        /// the native install function takes.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectLength100mmPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectLength100mmPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            heightChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectLength100mmPresentationModelLink_InstallHeightChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallLeftChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            leftChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectLength100mmPresentationModelLink_InstallLeftChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallTopChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            topChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectLength100mmPresentationModelLink_InstallTopChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            widthChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RectLength100mmPresentationModelLink_InstallWidthChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Asks the base class for the typed model on every access instead of caching it, so each
        /// property below reads the current native model.
        /// </summary>
        private RectLength100mmPresentationModel RectLength100mmModel
        {
            get { return ModelAs<RectLength100mmPresentationModel>(); }
        }

        /// <summary>
        /// The getter maps the model's Left child to its link with LinkOf. The setter goes the
        /// other way with ModelOf and stores the model behind the given link. Top, Width and Height
        /// follow the same pattern.
        /// </summary>
        public Length100mmPresentationModelLink Left
        {
            get { return LinkOf<Length100mmPresentationModelLink>(RectLength100mmModel.Left); }
            set { RectLength100mmModel.Left = ModelOf<Length100mmPresentationModel>(value); }
        }

        public Length100mmPresentationModelLink Top
        {
            get { return LinkOf<Length100mmPresentationModelLink>(RectLength100mmModel.Top); }
            set { RectLength100mmModel.Top = ModelOf<Length100mmPresentationModel>(value); }
        }

        public Length100mmPresentationModelLink Width
        {
            get { return LinkOf<Length100mmPresentationModelLink>(RectLength100mmModel.Width); }
            set { RectLength100mmModel.Width = ModelOf<Length100mmPresentationModel>(value); }
        }

        public Length100mmPresentationModelLink Height
        {
            get { return LinkOf<Length100mmPresentationModelLink>(RectLength100mmModel.Height); }
            set { RectLength100mmModel.Height = ModelOf<Length100mmPresentationModel>(value); }
        }
    }
}
