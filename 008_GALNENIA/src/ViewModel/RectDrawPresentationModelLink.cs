/*
 * Connects a native rectangle-drawing presentation model to its managed link. It registers
 * callbacks for the model's lifecycle and for changes to destination rectangle, stroke, stroke
 * thickness, fill and z-index. LinkFrom takes the native model type itself rather than a base
 * type, and recovers the managed partner through the references handle of its embedded base_. Each
 * Install method stores its delegate in a static field and passes a function pointer for it to
 * native code.
 */
using System;
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public unsafe partial class RectDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region データ
        
        /// <summary>
        /// Static references stop every registered delegate from being collected while native code
        /// holds its function pointer; one handler per event is shared by all instances.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;

        private static CallbackDelegate dstRectChangedDelegate_ = null;
        private static CallbackDelegate strokeChangedDelegate_ = null;
        private static CallbackDelegate strokeThicknessChangedDelegate_ = null;
        private static CallbackDelegate fillChangedDelegate_ = null;
        private static CallbackDelegate zIndexChangedDelegate_ = null;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// Passes the native pointer to the base class; no other state is kept per instance.
        /// </summary>
        public RectDrawPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Returns null for a null pointer. Otherwise it returns the handle's Second entry cast to
        /// this type, which is null if Second is null.
        /// </summary>
        public static RectDrawPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<RectDrawPresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// Assigning before registration keeps the delegate rooted from the moment native code can
        /// reach it.
        /// </summary>
        static public void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawPresentationModelLink_InstallConstructedDelegate(delegateIntPtr.ToPointer());
        }
        /// <summary>
        /// Registers the handler that native code invokes while the object is being destroyed.
        /// </summary>
        static public void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawPresentationModelLink_InstallDestructingDelegate(delegateIntPtr.ToPointer());
        }

        static public void InstallDstRectChangedDelegate(CallbackDelegate @delegate)
        {
            dstRectChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawPresentationModelLink_InstallDstRectChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallStrokeChangedDelegate(CallbackDelegate @delegate)
        {
            strokeChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawPresentationModelLink_InstallStrokeChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallStrokeThicknessChangedDelegate(CallbackDelegate @delegate)
        {
            strokeThicknessChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawPresentationModelLink_InstallStrokeThicknessChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallFillChangedDelegate(CallbackDelegate @delegate)
        {
            fillChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawPresentationModelLink_InstallFillChangedDelegate(delegateIntPtr.ToPointer());
        }
        /// <summary>
        /// Installing again replaces the z-index handler instead of adding a second one.
        /// </summary>
        static public void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawPresentationModelLink_InstallZIndexChangedDelegate(delegateIntPtr.ToPointer());
        }
        #endregion

        private RectDrawPresentationModel RectDrawModel
        {
            get { return ModelAs<RectDrawPresentationModel>(); }
        }

        public RectPresentationModelLink DstRect
        {
            get { return LinkOf<RectPresentationModelLink>(RectDrawModel.DstRect); }
        }

        public RgbaColorPresentationModelLink Stroke
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(RectDrawModel.Stroke); }
        }

        public uint StrokeThickness
        {
            get { return RectDrawModel.StrokeThickness; }
        }

        public RgbaColorPresentationModelLink Fill
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(RectDrawModel.Fill); }
        }

        public int ZIndex
        {
            get { return RectDrawModel.ZIndex; }
        }
    }
}
