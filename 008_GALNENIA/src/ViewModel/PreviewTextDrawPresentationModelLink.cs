/*
 * Connects a native preview-text presentation model to its managed link object and registers
 * managed callbacks with the native side. LinkFrom goes from a native pointer to the Usable base
 * embedded in it, then reads the managed partner from that base's references handle. Each Install
 * method stores its delegate in a static field and passes a function pointer for it to a matching
 * native installer. Because the fields are static, one handler per event is shared by every
 * instance of this class. Installing again for the same event overwrites the stored delegate and
 * sends a new pointer.
 */
using System;
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public unsafe partial class PreviewTextDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region データ

        /// <summary>
        /// Every delegate field is static and keeps its delegate referenced.
        /// Marshal.GetFunctionPointerForDelegate does not keep a delegate alive, so without this
        /// field the garbage collector could reclaim it while native code still holds the pointer.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;

        /// <summary>
        /// Property-change handlers, one per native property; each stays null until its Install
        /// method runs.
        /// </summary>
        private static CallbackDelegate textDataChangedDelegate_ = null;
        private static CallbackDelegate zIndexChangedDelegate_ = null;
        private static CallbackDelegate dstRectChangedDelegate_ = null;
        private static CallbackDelegate fontNameChangedDelegate_ = null;
        private static CallbackDelegate fontSizeChangedDelegate_ = null;
        private static CallbackDelegate isFontFamilyChangedDelegate_ = null;
        private static CallbackDelegate isBoldChangedDelegate_ = null;
        private static CallbackDelegate isItalicChangedDelegate_ = null;
        private static CallbackDelegate colorChangedDelegate_ = null;
        private static CallbackDelegate alignmentChangedDelegate_ = null;
        private static CallbackDelegate rotateChangedDelegate_ = null;
        private static CallbackDelegate maxLineCountChangedDelegate_ = null;

        #endregion
        #region コンストラクタ

        /// <summary>
        /// Hands the native presentation-model pointer to the base class; this class adds no
        /// per-instance state.
        /// </summary>
        public PreviewTextDrawPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Returns the managed link paired with a native preview-text model, or null for a null
        /// pointer. The result is the handle's Second entry cast to this type, so null comes back
        /// if Second is null.
        /// </summary>
        public static PreviewTextDrawPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<PreviewTextDrawPresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// Stores the delegate before taking its function pointer, so it is already referenced from
        /// a static field by the time the native side can call it.
        /// </summary>
        static public void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            // GetFunctionPointerForDelegate yields an unmanaged entry point that calls into the
            // delegate; ToPointer turns it into the void* the native installer takes.
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallConstructedDelegate(delegateIntPtr.ToPointer());
        }
        /// <summary>
        /// Registers the handler that native code calls as the object is being destroyed; it
        /// follows the same static storage rule as the other handlers.
        /// </summary>
        static public void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallDestructingDelegate(delegateIntPtr.ToPointer());
        }

        /// <summary>
        /// Same pattern as the constructed handler: keep the delegate in a static field, then
        /// register its function pointer for text-data changes.
        /// </summary>
        static public void InstallTextDataChangedDelegate(CallbackDelegate @delegate)
        {
            textDataChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallTextDataChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallZIndexChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallDstRectChangedDelegate(CallbackDelegate @delegate)
        {
            dstRectChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallDstRectChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallFontNameChangedDelegate(CallbackDelegate @delegate)
        {
            fontNameChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallFontNameChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallFontSizeChangedDelegate(CallbackDelegate @delegate)
        {
            fontSizeChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallFontSizeChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallIsFontFamilyChangedDelegate(CallbackDelegate @delegate)
        {
            isFontFamilyChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallIsFontFamilyChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallIsBoldChangedDelegate(CallbackDelegate @delegate)
        {
            isBoldChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallIsBoldChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallIsItalicChangedDelegate(CallbackDelegate @delegate)
        {
            isItalicChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallIsItalicChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallColorChangedDelegate(CallbackDelegate @delegate)
        {
            colorChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallColorChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallAlignmentChangedDelegate(CallbackDelegate @delegate)
        {
            alignmentChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallAlignmentChangedDelegate(delegateIntPtr.ToPointer());
        }
        static public void InstallRotateChangedDelegate(CallbackDelegate @delegate)
        {
            rotateChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallRotateChangedDelegate(delegateIntPtr.ToPointer());
        }
        /// <summary>
        /// Last of the per-property installers; like the rest, it replaces any earlier handler for
        /// max-line-count changes rather than adding to it.
        /// </summary>
        static public void InstallMaxLineCountChangedDelegate(CallbackDelegate @delegate)
        {
            maxLineCountChangedDelegate_ = @delegate;
            IntPtr delegateIntPtr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia_view_model_PreviewTextDrawPresentationModelLink_InstallMaxLineCountChangedDelegate(delegateIntPtr.ToPointer());
        }

        #endregion
    }
}
