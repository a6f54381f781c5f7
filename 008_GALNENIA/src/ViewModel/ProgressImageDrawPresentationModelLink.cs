/*
 * Links a native progress-image presentation model to its managed counterpart. It registers
 * managed callbacks for the model's lifecycle and for changes to centre point, resource key,
 * playing state and z-index. LinkFrom recovers the managed object from the native pointer. Each
 * Install method keeps its delegate in a static field and hands native code a function pointer to
 * it.
 */
using System;
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public unsafe partial class ProgressImageDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region データ
        
        /// <summary>
        /// Static, so the delegates stay referenced for as long as native code may call their
        /// function pointers; one handler per event covers all instances.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;

        private static CallbackDelegate dstCenterPointChangedDelegate_ = null;
        private static CallbackDelegate resourceKeyChangedDelegate_ = null;
        private static CallbackDelegate isPlayingChangedDelegate_ = null;
        private static CallbackDelegate zIndexChangedDelegate_ = null;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// Passes the native pointer to the base class; nothing else is stored per instance.
        /// </summary>
        public ProgressImageDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Returns null for a null pointer. Otherwise it reads the managed link from the references
        /// handle of the embedded base_ and casts it to this type.
        /// </summary>
        public static ProgressImageDrawPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<ProgressImageDrawPresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// Assigning the field first keeps the delegate reachable before its pointer reaches native
        /// code.
        /// </summary>
        static public void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallConstructedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallDestructingDelegate(delegateIntPtr.ToPointer());
        }

        static public void InstallDstCenterPointChangedDelegate(CallbackDelegate @delegate)
        {
            dstCenterPointChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallDstCenterPointChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallResourceKeyChangedDelegate(CallbackDelegate @delegate)
        {
            resourceKeyChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallResourceKeyChangedDelegate(delegateIntPtr.ToPointer());
        }
        /// <summary>
        /// A later call for the playing-state event replaces the stored handler and registers the
        /// new pointer in its place.
        /// </summary>
        static public void InstallIsPlayingChangedDelegate(CallbackDelegate @delegate)
        {
            isPlayingChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallIsPlayingChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallZIndexChangedDelegate(delegateIntPtr.ToPointer());
        }
        #endregion

        private ProgressImageDrawPresentationModel ProgressImageDrawModel
        {
            get { return ModelAs<ProgressImageDrawPresentationModel>(); }
        }

        public PointDoublePresentationModelLink DstCenterPoint
        {
            get { return LinkOf<PointDoublePresentationModelLink>(ProgressImageDrawModel.DstCenterPoint); }
        }

        public bool IsPlaying
        {
            get { return ProgressImageDrawModel.IsPlaying; }
        }

        public string ResourceKey
        {
            get { return ProgressImageDrawModel.ResourceKey; }
        }

        public int ZIndex
        {
            get { return ProgressImageDrawModel.ZIndex; }
        }
    }
}
