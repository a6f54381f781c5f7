namespace GALNENIA.ViewModel.UserControls
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Link for the settings panel of the pattern print window. The window's model makes the
    /// panel's model; every callback is static and shared by all panels.
    /// </summary>
    public class PatternPrintSettingsPanelPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// The fields keep each delegate reachable so the function pointer handed to the model
        /// stays valid.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        private static CallbackDelegate destructingDelegate_ = null;

        public PatternPrintSettingsPanelPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternPrintSettingsPanelPresentationModel.constructedCallback_ = ptr;
        }

        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PatternPrintSettingsPanelPresentationModel.destructingCallback_ = ptr;
        }
    }
}
