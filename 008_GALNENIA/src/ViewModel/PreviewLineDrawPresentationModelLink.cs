/*
 * Links native line-drawing view models in the preview to managed objects and registers managed
 * callbacks with native code. LinkFrom derives a key from the native pointer and asks
 * ReferencesHandle for the paired managed link. The Install methods each root a CallbackDelegate
 * in a static field, then hand its function pointer to the native routine for construction,
 * destruction, start and end points, stroke, stroke thickness or z-index.
 */
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public partial class PreviewLineDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region static

        /// <summary>
        /// With an empty body, all handler fields default to null until their Install methods run.
        /// </summary>
        unsafe static PreviewLineDrawPresentationModelLink()
        {   
        }

        /// <summary>
        /// Gives null for a null pointer. Otherwise it returns the link found through
        /// pmodel_member_ and ReferencesHandle.GetSecond, and the cast throws InvalidCastException
        /// on a type mismatch.
        /// </summary>
        unsafe public static PreviewLineDrawPresentationModelLink LinkFrom(System.IntPtr presentationModel)
 {
     // The pointer is the model's GCHandle; its callback data leads back to the link.
     return LinkOf<PreviewLineDrawPresentationModelLink>(presentationModel);
 }

        private static CallbackDelegate constructedDelegate_;
        unsafe public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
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

        private static CallbackDelegate startPointChangedDelegate_;
        unsafe public static void InstallStartPointChangedDelegate(CallbackDelegate @delegate)
        {
            // The field holds the only managed reference that keeps this delegate alive for native
            // calls. Overwriting it on a second call drops that hold on the earlier delegate.
            startPointChangedDelegate_ = @delegate;
            // A null delegate raises ArgumentNullException here, after the field is already null.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_startpointchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate endPointChangedDelegate_;
        unsafe public static void InstallEndPointChangedDelegate(CallbackDelegate @delegate)
        {
            endPointChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_endpointchangedhandler_(funcPtr.ToPointer());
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

        private static CallbackDelegate zIndexChangedDelegate_;
        unsafe public static void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_zindexchangedhandler_(funcPtr.ToPointer());
        }

        #endregion // static

        #region method

        /// <summary>
        /// Hands the pointer to the base constructor and does nothing else.
        /// </summary>
        public PreviewLineDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {

        }

        #endregion // method
    }
}
