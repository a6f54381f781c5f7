/*
 * Bridges a native rectangle of double values to a managed link object and registers callbacks for
 * lifecycle events and for changes to left, top, width and height. Unlike the other links here, it
 * can be built without a native pointer (it then makes a model of its own). It also keeps its own copy of the callback data and
 * forwards each assignment to the base class. The lifecycle and property installers pin their
 * delegates in static fields and pass function pointers to native code; the make-all-properties
 * installer only stores its delegate.
 */
using System;
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public unsafe partial class RectDoublePresentationModelLink : ObjectPresentationModelLink
    {
        #region データ
        
        /// <summary>
        /// Instance copy of the callback data; it is IntPtr.Zero until CallbackData is set.
        /// </summary>
        private IntPtr callbackData_ = IntPtr.Zero;

        /// <summary>
        /// Static fields keep each delegate referenced while native code may still call its
        /// pointer; they are shared by all instances.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;
        private static CallbackDelegate makeAllPropertiesDelegate_ = null;

        private static CallbackDelegate leftChangedDelegate_ = null;
        private static CallbackDelegate topChangedDelegate_ = null;
        private static CallbackDelegate widthChangedDelegate_ = null;
        private static CallbackDelegate heightChangedDelegate_ = null;

        #endregion
        #region コンストラクタ

        public RectDoublePresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// The parameterless form (006's <c>new RectDoubleViewModel()</c>, the tone curve's area)
        /// makes a model of its own, which the link ends when it is disposed.
        /// </summary>
        public RectDoublePresentationModelLink()
            : base(IntPtr.Zero)
        {
            presentationModel_ = new RectDoublePresentationModel().Pointer;
            ownsModel_ = true;
        }

        #endregion

        #region プロパティ
        
        /// <summary>
        /// The getter reads only the local field, so it returns the last value assigned here, not
        /// any value the base class may hold otherwise.
        /// </summary>
        public override IntPtr CallbackData
        {
            get
            {
                return this.callbackData_;
            }
            set
            {
                this.callbackData_ = value;

                // Forwarding keeps the base class in step with the local copy; both receive the
                // same value on every set.
                base.CallbackData = value;
            }
        }

        #endregion
        #region メソッド

        public static RectDoublePresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<RectDoublePresentationModelLink>(presentationModel);
        }

        static public void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDoublePresentationModelLink_InstallConstructedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDoublePresentationModelLink_InstallDestructingDelegate(delegateIntPtr.ToPointer());
        }
        /// <summary>
        /// Only stores the delegate. No function pointer is made and nothing is registered with
        /// native code, so native code is never given this handler through this method.
        /// </summary>
        static public void InstallMakeAllPropertiesDelegate(CallbackDelegate @delegate)
        {
            makeAllPropertiesDelegate_ = @delegate;
        }

        static public void InstallLeftChangedDelegate(CallbackDelegate @delegate)
        {
            leftChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDoublePresentationModelLink_InstallLeftChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallTopChangedDelegate(CallbackDelegate @delegate)
        {
            topChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDoublePresentationModelLink_InstallTopChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallWidthChangedDelegate(CallbackDelegate @delegate)
        {
            widthChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDoublePresentationModelLink_InstallWidthChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallHeightChangedDelegate(CallbackDelegate @delegate)
        {
            heightChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDoublePresentationModelLink_InstallHeightChangedDelegate(delegateIntPtr.ToPointer());
        }

        #endregion

        private RectDoublePresentationModel RectDoubleModel
        {
            get { return ModelAs<RectDoublePresentationModel>(); }
        }

        public double Left
        {
            get { return RectDoubleModel.Left; }
            set { RectDoubleModel.Left = value; }
        }

        public double Top
        {
            get { return RectDoubleModel.Top; }
            set { RectDoubleModel.Top = value; }
        }

        public double Width
        {
            get { return RectDoubleModel.Width; }
            set { RectDoubleModel.Width = value; }
        }

        public double Height
        {
            get { return RectDoubleModel.Height; }
            set { RectDoubleModel.Height = value; }
        }
    }
}
