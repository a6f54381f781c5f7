/*
 * Registers managed callbacks for an information-item model. Each install method first stores the
 * delegate in a static field, then writes its function pointer into the matching static field of
 * the model type. The constructor only passes the model pointer to the base link.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Link for an information item of the preview. Every callback is static and shared by all instances of this
    /// item type.
    /// </summary>
    public partial class PreviewInformationItemPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The fields keep each delegate reachable so the function pointer handed to the model
        /// stays valid.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;
        private static CallbackDelegate contentChangedDelegate_ = null;
        private static CallbackDelegate isVisibilityChangedDelegate_ = null;

        public PreviewInformationItemPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // Storing the delegate before taking its pointer means it is already rooted when the
            // model can see the pointer. Calling again replaces both the stored delegate and the
            // model's pointer, after which the earlier delegate is no longer kept alive by this
            // class.
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewInformationItemPresentationModel.constructedCallback_ = ptr;
        }

        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            // Follows the same order as InstallConstructedDelegate; the three remaining installers
            // differ only in which delegate field and which model field they write.
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewInformationItemPresentationModel.destructingCallback_ = ptr;
        }

        public static unsafe void InstallContentChangedDelegate(CallbackDelegate @delegate)
        {
            contentChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewInformationItemPresentationModel.contentChangedCallback_ = ptr;
        }

        public static unsafe void InstallIsVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            isVisibilityChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewInformationItemPresentationModel.isVisibilityChangedCallback_ = ptr;
        }
    }
}
