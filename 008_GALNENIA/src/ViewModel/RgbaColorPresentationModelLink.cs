/*
 * Links a native RGBA colour presentation model to its managed counterpart. It registers callbacks
 * for the model's lifecycle and for changes to each of its alpha, red, green and blue channels.
 * LinkFrom resolves the managed link from a native pointer. Each Install method keeps its delegate
 * in a static field, and native code receives a function pointer to it.
 */
using System;
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public unsafe partial class RgbaColorPresentationModelLink : ObjectPresentationModelLink
    {
        #region データ
        
        /// <summary>
        /// Static fields hold the delegates so the garbage collector cannot reclaim them while
        /// native code still has their function pointers.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;
        
        private static CallbackDelegate alphaChangedDelegate_ = null;
        private static CallbackDelegate redChangedDelegate_ = null;
        private static CallbackDelegate greenChangedDelegate_ = null;
        private static CallbackDelegate blueChangedDelegate_ = null;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// Passes the native pointer to the base class and stores nothing else.
        /// </summary>
        public RgbaColorPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        
        #endregion

        #region メソッド

        /// <summary>
        /// A null pointer gives null. Otherwise the managed link comes from the references handle
        /// of the embedded base_ and is cast to this type.
        /// </summary>
        public static RgbaColorPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<RgbaColorPresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// Stores first, then registers, so the delegate is referenced before native code can call
        /// it.
        /// </summary>
        static public void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RgbaColorPresentationModelLink_InstallConstructedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RgbaColorPresentationModelLink_InstallDestructingDelegate(delegateIntPtr.ToPointer());
        }

        /// <summary>
        /// Each channel has its own handler; a repeat call replaces only that channel's delegate.
        /// </summary>
        static public void InstallAlphaChangedDelegate(CallbackDelegate @delegate)
        {
            alphaChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RgbaColorPresentationModelLink_InstallAlphaChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallRedChangedDelegate(CallbackDelegate @delegate)
        {
            redChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RgbaColorPresentationModelLink_InstallRedChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallGreenChangedDelegate(CallbackDelegate @delegate)
        {
            greenChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RgbaColorPresentationModelLink_InstallGreenChangedDelegate(delegateIntPtr.ToPointer());
        }
        /// <summary>
        /// Like the other channel installers, it converts the delegate with
        /// GetFunctionPointerForDelegate and passes it to native code as a void*.
        /// </summary>
        static public void InstallBlueChangedDelegate(CallbackDelegate @delegate)
        {
            blueChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RgbaColorPresentationModelLink_InstallBlueChangedDelegate(delegateIntPtr.ToPointer());
        }

        #endregion

        private RgbaColorPresentationModel RgbaColorModel
        {
            get { return ModelAs<RgbaColorPresentationModel>(); }
        }

        public byte Red
        {
            get { return RgbaColorModel.Red; }
            set { RgbaColorModel.Red = value; }
        }

        public byte Green
        {
            get { return RgbaColorModel.Green; }
            set { RgbaColorModel.Green = value; }
        }

        public byte Blue
        {
            get { return RgbaColorModel.Blue; }
            set { RgbaColorModel.Blue = value; }
        }

        public byte Alpha
        {
            get { return RgbaColorModel.Alpha; }
            set { RgbaColorModel.Alpha = value; }
        }
    }
}
