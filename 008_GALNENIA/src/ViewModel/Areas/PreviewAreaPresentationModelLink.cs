namespace GALNENIA.ViewModel.Areas
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Link for the preview area. Every callback is static and shared by all instances of this
    /// area type.
    /// </summary>
    public class PreviewAreaPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// The fields keep each delegate reachable so the function pointer handed to the model
        /// stays valid.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;

        public PreviewAreaPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.constructedCallback_ = ptr;
        }

        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.destructingCallback_ = ptr;
        }
    }
}
