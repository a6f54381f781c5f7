/*
 * Bridges two families of native view models to managed link objects: drawings of the preview
 * image and the preview information area. Both classes follow one pattern. LinkFrom maps a native
 * pointer to its managed link through ReferencesHandle. Each Install method pins a
 * CallbackDelegate in a static field and passes its function pointer to a native install_*handler_
 * routine. The image-draw class registers handlers for construction, destruction and a long list
 * of property changes, including image data, source and destination rects, alpha, rotation,
 * z-index, draw filter and progress. The information area registers construction, destruction and
 * its left and right content items.
 */
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public partial class PreviewImageDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region static

        /// <summary>
        /// Does nothing, so until an Install method runs, every delegate field in the class is
        /// null.
        /// </summary>
        unsafe static PreviewImageDrawPresentationModelLink()
        {   
        }

        /// <summary>
        /// A null pointer returns null at once. A non-null pointer gives the link that
        /// ReferencesHandle paired with the key derived below. A GetSecond result of another type
        /// throws InvalidCastException at the cast, while a null result stays null.
        /// </summary>
        unsafe public static PreviewImageDrawPresentationModelLink LinkFrom(System.IntPtr presentationModel)
 {
     // The pointer is the model's GCHandle; its callback data leads back to the link.
     return LinkOf<PreviewImageDrawPresentationModelLink>(presentationModel);
 }

        private static CallbackDelegate constructedDelegate_;
        unsafe public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The delegate must stay referenced for as long as native code may call it.
            // GetFunctionPointerForDelegate does not root it, so this static field is what
            // prevents collection.
            constructedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            // The raw pointer is passed with ToPointer because the install routine takes an
            // unmanaged pointer rather than an IntPtr.
            install_constructionhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate destructingDelegate_;
        unsafe public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            // Passing null throws ArgumentNullException on this line, but the field above has
            // already been set to null by then.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_destructionhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate imageDataChangedDelegate_;
        unsafe public static void InstallImageDataChangedDelegate(CallbackDelegate @delegate)
        {
            // There is one delegate per property for the whole class, not per object. A later call
            // replaces the stored delegate, so this field no longer keeps the previous one alive.
            imageDataChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_imagedatachangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate dstRectChangedDelegate_;
        unsafe public static void InstallDstRectChangedDelegate(CallbackDelegate @delegate)
        {
            dstRectChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_dstrectchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate srcRectChangedDelegate_;
        unsafe public static void InstallSrcRectChangedDelegate(CallbackDelegate @delegate)
        {
            srcRectChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_srcrectchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate alphaChangedDelegate_;
        unsafe public static void InstallAlphaChangedDelegate(CallbackDelegate @delegate)
        {
            alphaChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_alphachangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate rotateChangedDelegate_;
        unsafe public static void InstallRotateChangedDelegate(CallbackDelegate @delegate)
        {
            rotateChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_rotatechangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate zIndexChangedDelegate_;
        unsafe public static void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_zindexchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate isInscribedChangedDelegate_;
        unsafe public static void InstallIsInscribedChangedDelegate(CallbackDelegate @delegate)
        {
            isInscribedChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_isinscribedchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate requestStatusChangedDelegate_;
        unsafe public static void InstallRequestStatusChangedDelegate(CallbackDelegate @delegate)
        {
            requestStatusChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_requeststatuschangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate drawFilterChangedDelegate_;
        unsafe public static void InstallDrawFilterChangedDelegate(CallbackDelegate @delegate)
        {
            drawFilterChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_drawfilterchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate informationDisplayItemsChangedDelegate_;
        unsafe public static void InstallInformationDisplayItemsChangedDelegate(CallbackDelegate @delegate)
        {
            informationDisplayItemsChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_informationdisplayitemschangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate isProgressingChangedDelegate_;
        unsafe public static void InstallIsProgressingChangedDelegate(CallbackDelegate @delegate)
        {
            isProgressingChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_isprogressingchangedhandler_(funcPtr.ToPointer());
        }

        #endregion // static

        #region method

        /// <summary>
        /// Passes the native pointer straight to the base class and adds no state of its own.
        /// </summary>
        public PreviewImageDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {

        }

        #endregion // method
    }
}

namespace GALNENIA.ViewModel.Areas
{
    public partial class PreviewInformationAreaPresentationModelLink : ViewPresentationModelLink
    {
        #region static

        /// <summary>
        /// An empty static constructor, so the handler fields below hold null until installed.
        /// </summary>
        unsafe static PreviewInformationAreaPresentationModelLink()
        {   
        }

        /// <summary>
        /// Resolves the same way as the image-draw LinkFrom, but the cast targets the
        /// information-area link. Null in gives null out, and an object of another type throws
        /// InvalidCastException.
        /// </summary>
        unsafe public static PreviewInformationAreaPresentationModelLink LinkFrom(System.IntPtr presentationModel)
 {
     // The pointer is the model's GCHandle; its callback data leads back to the link.
     return LinkOf<PreviewInformationAreaPresentationModelLink>(presentationModel);
 }

        private static CallbackDelegate constructedDelegate_;
        unsafe public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // Keeping the delegate in this static field stops the GC from reclaiming it while
            // native code holds its function pointer.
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

        private static CallbackDelegate rightContentItemChangedDelegate_;
        unsafe public static void InstallRightContentItemChangedDelegate(CallbackDelegate @delegate)
        {
            rightContentItemChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_rightcontentitemchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate leftContentItemChangedDelegate_;
        unsafe public static void InstallLeftContentItemChangedDelegate(CallbackDelegate @delegate)
        {
            leftContentItemChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_leftcontentitemchangedhandler_(funcPtr.ToPointer());
        }

        #endregion // static

        #region method

        /// <summary>
        /// Only forwards the pointer to the base constructor.
        /// </summary>
        public PreviewInformationAreaPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {

        }

        #endregion // method
    }
}
