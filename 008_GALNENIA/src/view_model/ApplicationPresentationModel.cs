/*
 * Declares the callback slots for the application model's changes: confirm-window handler,
 * environment, main window, window type to show and task state, filled by the installers in
 * Module1. Its constructed and destructing overrides always return IntPtr.Zero, so this type hands
 * over no pointer for those two events.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ApplicationPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ApplicationPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr confirmWindowHandlerChangedCallback_;
        internal static IntPtr environmentChangedCallback_;
        internal static IntPtr mainWindowChangedCallback_;
        internal static IntPtr showWindowTypeChangedCallback_;
        internal static IntPtr taskStateChangedCallback_;

        protected override IntPtr ConstructedSlot
        {
            // IntPtr.Zero rather than a stored slot, so installing anything cannot change what
            // this override returns.
            get { return IntPtr.Zero; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return IntPtr.Zero; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class Module1
    {
        /// <summary>
        /// Each installer stores the pointer as given; the order of the installs does not matter,
        /// since each writes its own field.
        /// </summary>
        internal static unsafe void ApplicationPresentationModelLink_InstallEnvironmentChangedDelegate(void* callback)
        {
            galnenia.view_model.ApplicationPresentationModel.environmentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ApplicationPresentationModelLink_InstallMainWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.ApplicationPresentationModel.mainWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ApplicationPresentationModelLink_InstallShowWindowTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.ApplicationPresentationModel.showWindowTypeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ApplicationPresentationModelLink_InstallConfirmWindowHandlerChangedDelegate(void* callback)
        {
            galnenia.view_model.ApplicationPresentationModel.confirmWindowHandlerChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ApplicationPresentationModelLink_InstallTaskStateChangedDelegate(void* callback)
        {
            // Fills the task-state slot; CorrectionSettingWindowPresentationModel has a slot of
            // the same name, which is a separate field.
            galnenia.view_model.ApplicationPresentationModel.taskStateChangedCallback_ = (IntPtr)callback;
        }
    }
}
