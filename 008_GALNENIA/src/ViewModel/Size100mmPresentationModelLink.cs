/*
 * Links a native Size100mm presentation model to its managed counterpart and registers callbacks
 * for its lifecycle and for width and height changes. Each Install method keeps its delegate in a
 * static field, shared by all instances, and passes native code a function pointer to it.
 */
using System;
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public unsafe partial class Size100mmPresentationModelLink : ObjectPresentationModelLink
    {
        #region データ
        
        /// <summary>
        /// Kept statically because GetFunctionPointerForDelegate does not keep a delegate alive on
        /// its own.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;

        private static CallbackDelegate widthChangedDelegate_ = null;
        private static CallbackDelegate heightChangedDelegate_ = null;

        #endregion
        #region コンストラクタ

        public Size100mmPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Returns null for a null pointer. Otherwise it reads the managed link from the references
        /// handle of the embedded base_ and casts it to this type.
        /// </summary>
        public static Size100mmPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<Size100mmPresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// Sets the field before registering, so the delegate is referenced by the time native code
        /// can call it.
        /// </summary>
        static public void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_Size100mmPresentationModelLink_InstallConstructedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_Size100mmPresentationModelLink_InstallDestructingDelegate(delegateIntPtr.ToPointer());
        }

        /// <summary>
        /// A repeat call replaces the width handler and registers the new pointer.
        /// </summary>
        static public void InstallWidthChangedDelegate(CallbackDelegate @delegate)
        {
            widthChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_Size100mmPresentationModelLink_InstallWidthChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallHeightChangedDelegate(CallbackDelegate @delegate)
        {
            heightChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_Size100mmPresentationModelLink_InstallHeightChangedDelegate(delegateIntPtr.ToPointer());
        }

        #endregion

        private Size100mmPresentationModel Size100mmModel
        {
            get { return ModelAs<Size100mmPresentationModel>(); }
        }

        public Length100mmPresentationModelLink Width
        {
            get { return LinkOf<Length100mmPresentationModelLink>(Size100mmModel.Width); }
            set { Size100mmModel.Width = ModelOf<Length100mmPresentationModel>(value); }
        }

        public Length100mmPresentationModelLink Height
        {
            get { return LinkOf<Length100mmPresentationModelLink>(Size100mmModel.Height); }
            set { Size100mmModel.Height = ModelOf<Length100mmPresentationModel>(value); }
        }
    }
}
