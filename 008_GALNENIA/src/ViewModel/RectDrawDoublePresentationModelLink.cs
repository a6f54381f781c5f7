/*
 * Links a native rectangle-drawing presentation model, in double values, to its managed
 * counterpart. It registers callbacks for the model's lifecycle and for changes to dstRect_gunit,
 * stroke, stroke thickness, fill, z-index and excludeArea_gunit. LinkFrom recovers the managed
 * link from a native pointer through the references handle of its embedded base_. Each Install
 * method keeps its delegate in a static field, so one handler per event serves every instance, and
 * gives native code a function pointer to it.
 */
using System;
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public unsafe partial class RectDrawDoublePresentationModelLink : ObjectPresentationModelLink
    {
        #region データ
        
        /// <summary>
        /// Held statically because a function pointer from GetFunctionPointerForDelegate does not
        /// keep its delegate alive; these fields do.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;

        private static CallbackDelegate dstRect_gunitChangedDelegate_ = null;
        private static CallbackDelegate strokeChangedDelegate_ = null;
        private static CallbackDelegate strokeThicknessChangedDelegate_ = null;
        private static CallbackDelegate fillChangedDelegate_ = null;
        private static CallbackDelegate zIndexChangedDelegate_ = null;
        private static CallbackDelegate excludeArea_gunitChangedDelegate_ = null;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// Only passes the native pointer to the base class.
        /// </summary>
        public RectDrawDoublePresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        
        #endregion

        #region メソッド

        /// <summary>
        /// A null pointer gives null; otherwise the link is the handle's Second entry, cast to this
        /// type.
        /// </summary>
        public static RectDrawDoublePresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<RectDrawDoublePresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// The field is set before the pointer is handed over, so the delegate is already
        /// referenced when native code may first call it.
        /// </summary>
        static public void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawDoublePresentationModelLink_InstallConstructedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawDoublePresentationModelLink_InstallDestructingDelegate(delegateIntPtr.ToPointer());
        }

        /// <summary>
        /// Registers the handler for dstRect_gunit changes; a second call replaces the stored
        /// delegate and sends the new pointer.
        /// </summary>
        static public void InstallDstRect_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            dstRect_gunitChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawDoublePresentationModelLink_InstallDstRect_gunitChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallStrokeChangedDelegate(CallbackDelegate @delegate)
        {
            strokeChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawDoublePresentationModelLink_InstallStrokeChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallStrokeThicknessChangedDelegate(CallbackDelegate @delegate)
        {
            strokeThicknessChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawDoublePresentationModelLink_InstallStrokeThicknessChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallFillChangedDelegate(CallbackDelegate @delegate)
        {
            fillChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawDoublePresentationModelLink_InstallFillChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawDoublePresentationModelLink_InstallZIndexChangedDelegate(delegateIntPtr.ToPointer());
        }
        /// <summary>
        /// Registers the handler for excludeArea_gunit changes, following the same
        /// store-then-register order as the other installers.
        /// </summary>
        static public void InstallExcludeArea_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            excludeArea_gunitChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_RectDrawDoublePresentationModelLink_InstallExcludeArea_gunitChangedDelegate(delegateIntPtr.ToPointer());
        }
        #endregion

        private RectDrawDoublePresentationModel RectDrawDoubleModel
        {
            get { return ModelAs<RectDrawDoublePresentationModel>(); }
        }

        public RectDoublePresentationModelLink DstRect_gunit
        {
            get { return LinkOf<RectDoublePresentationModelLink>(RectDrawDoubleModel.DstRect_gunit); }
        }

        public ExcludeAreaInfoPresentationModelLink ExcludeArea_gunit
        {
            get { return LinkOf<ExcludeAreaInfoPresentationModelLink>(RectDrawDoubleModel.ExcludeArea_gunit); }
        }

        public RgbaColorPresentationModelLink Stroke
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(RectDrawDoubleModel.Stroke); }
        }

        public uint StrokeThickness
        {
            get { return RectDrawDoubleModel.StrokeThickness; }
        }

        public RgbaColorPresentationModelLink Fill
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(RectDrawDoubleModel.Fill); }
        }

        public int ZIndex
        {
            get { return RectDrawDoubleModel.ZIndex; }
        }
    }
}
