/*
 * Links native rectangle-drawing view models in the preview to their managed counterparts and
 * installs managed change callbacks in native code. LinkFrom turns a native pointer into the
 * managed link stored under it in ReferencesHandle. Each Install method keeps its CallbackDelegate
 * in a static field so the function pointer given to native code stays valid. The events are
 * construction, destruction, destination rect, stroke, stroke thickness, fill, z-index, clip area
 * and information display items. One delegate serves each event for the whole class.
 */
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public partial class PreviewRectDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region static

        /// <summary>
        /// Empty, so each delegate field is null until the matching Install call assigns it.
        /// </summary>
        unsafe static PreviewRectDrawPresentationModelLink()
        {   
        }

        /// <summary>
        /// Null in returns null. A non-null pointer is offset and resolved through pmodel_member_
        /// and GetSecond. An object of another type makes the cast throw InvalidCastException, and
        /// a null lookup result passes through.
        /// </summary>
        unsafe public static PreviewRectDrawPresentationModelLink LinkFrom(System.IntPtr presentationModel)
 {
     // The pointer is the model's GCHandle; its callback data leads back to the link.
     return LinkOf<PreviewRectDrawPresentationModelLink>(presentationModel);
 }

        private static CallbackDelegate constructedDelegate_;
        unsafe public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // Assigning before taking the function pointer roots the delegate. Without this static
            // reference the GC could collect it, leaving native code with a pointer to a freed
            // thunk.
            constructedDelegate_ = @delegate;
            // Throws ArgumentNullException for a null delegate, after the field has already been
            // cleared.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_constructionhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate destructingDelegate_;
        unsafe public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_destructionhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate dstRectChangedDelegate_;
        unsafe public static void InstallDstRectChangedDelegate(CallbackDelegate @delegate)
        {
            dstRectChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_dstrectchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate strokeChangedDelegate_;
        unsafe public static void InstallStrokeChangedDelegate(CallbackDelegate @delegate)
        {
            strokeChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_strokechangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate strokeThicknessChangedDelegate_;
        unsafe public static void InstallStrokeThicknessChangedDelegate(CallbackDelegate @delegate)
        {
            strokeThicknessChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_strokethicknesschangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate fillChangedDelegate_;
        unsafe public static void InstallFillChangedDelegate(CallbackDelegate @delegate)
        {
            fillChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_fillchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate zIndexChangedDelegate_;
        unsafe public static void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            // Repeated calls replace both the stored delegate and the pointer passed on, so this
            // field keeps only the latest delegate alive.
            install_zindexchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate clipAreaChangedDelegate_;
        unsafe public static void InstallClipAreaChangedDelegate(CallbackDelegate @delegate)
        {
            clipAreaChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_clipareachangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate informationDisplayItemsChangedDelegate_;
        unsafe public static void InstallInformationDisplayItemsChangedDelegate(CallbackDelegate @delegate)
        {
            informationDisplayItemsChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_informationdisplayitemschangedhandler_(funcPtr.ToPointer());
        }

        #endregion // static

        #region method

        /// <summary>
        /// Forwards the native pointer to the base constructor without adding any state.
        /// </summary>
        public PreviewRectDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {

        }

        #endregion // method
    }
}
