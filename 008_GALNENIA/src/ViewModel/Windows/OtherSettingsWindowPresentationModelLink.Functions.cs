/*
 * Links a settings window's view to a galnenia.view_model.OtherSettingsWindowPresentationModel
 * that holds three child models. Each child property wraps its model in a link object via LinkOf
 * on read and unwraps a link via ModelOf on write, so view code deals only in link objects. OK and
 * Cancel forward straight to the model. Static Install methods keep one CallbackDelegate per event
 * in a static field, so it stays reachable after its function pointer is handed to Module1.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel.Windows
{
    public class OtherSettingsWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// Null until installed. Holding the delegates statically keeps each one alive for calls
        /// through its native pointer, and reinstalling replaces the earlier one.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
		private static CallbackDelegate destructingDelegate_ = null;
		private static CallbackDelegate configurationInfoChangedDelegate_ = null;
		private static CallbackDelegate otherSettingsInfoChangedDelegate_ = null;
		private static CallbackDelegate layoutSettingsInfoChangedDelegate_ = null;

        public OtherSettingsWindowPresentationModelLink(System.IntPtr presentationModel)
            : base(presentationModel)
        {
        }
 
        /// <summary>
        /// As in the other link classes, the field is set before the pointer is passed, and a null
        /// delegate throws ArgumentNullException after clearing the field.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            Module1.OtherSettingsWindowPresentationModelLink_InstallConstructedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            Module1.OtherSettingsWindowPresentationModelLink_InstallDestructingDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallConfigurationInfoChangedDelegate(CallbackDelegate @delegate)
        {
            configurationInfoChangedDelegate_ = @delegate;
            Module1.OtherSettingsWindowPresentationModelLink_InstallConfigurationInfoChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallOtherSettingsInfoChangedDelegate(CallbackDelegate @delegate)
        {
            otherSettingsInfoChangedDelegate_ = @delegate;
            Module1.OtherSettingsWindowPresentationModelLink_InstallOtherSettingsInfoChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallLayoutSettingsInfoChangedDelegate(CallbackDelegate @delegate)
        {
            layoutSettingsInfoChangedDelegate_ = @delegate;
            Module1.OtherSettingsWindowPresentationModelLink_InstallLayoutSettingsInfoChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        /// <summary>
        /// Fetched through ModelAs on every access, so each child property reads the window model's
        /// current child.
        /// </summary>
        private galnenia.view_model.OtherSettingsWindowPresentationModel OtherSettingsWindowModel
        {
            get { return ModelAs<galnenia.view_model.OtherSettingsWindowPresentationModel>(); }
        }

        /// <summary>
        /// ConfigurationInfoPresentationModelLink resolves from the enclosing GALNENIA.ViewModel
        /// namespace. The LinkOf conversion runs again on each read, and the setter stores only the
        /// unwrapped model.
        /// </summary>
        public ConfigurationInfoPresentationModelLink ConfigurationInfo
        {
            get { return LinkOf<ConfigurationInfoPresentationModelLink>(OtherSettingsWindowModel.ConfigurationInfo); }
            set { OtherSettingsWindowModel.ConfigurationInfo = ModelOf<galnenia.view_model.ConfigurationInfoPresentationModel>(value); }
        }

        public OtherSettingsInfoPresentationModelLink OtherSettingsInfo
        {
            get { return LinkOf<OtherSettingsInfoPresentationModelLink>(OtherSettingsWindowModel.OtherSettingsInfo); }
            set { OtherSettingsWindowModel.OtherSettingsInfo = ModelOf<galnenia.view_model.OtherSettingsInfoPresentationModel>(value); }
        }

        public LayoutSettingsInfoPresentationModelLink LayoutSettingsInfo
        {
            get { return LinkOf<LayoutSettingsInfoPresentationModelLink>(OtherSettingsWindowModel.LayoutSettingsInfo); }
            set { OtherSettingsWindowModel.LayoutSettingsInfo = ModelOf<galnenia.view_model.LayoutSettingsInfoPresentationModel>(value); }
        }

        /// <summary>
        /// Both forward without arguments or result. Edits made through ConfigurationInfo's setters
        /// are already on its model when these run, because that link writes each value through at
        /// once.
        /// </summary>
        public void OK()
        {
            OtherSettingsWindowModel.OK();
        }

        public void Cancel()
        {
            OtherSettingsWindowModel.Cancel();
        }
    }
}
