/*
 * Holds the other settings window's model, which builds its configuration, other settings and
 * layout settings models when constructed. It exposes each through a property whose setter goes
 * through Set with that property's change callback slot. OK saves and applies the settings before
 * closing through the owning main window, while Cancel only closes. The callback slots are static,
 * so every instance shares them; the Module1 installers fill them, and each holds IntPtr.Zero
 * until its installer runs. ConstructedSlot and DestructingSlot hand two of those slots to the
 * base class.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.OtherSettingsWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class OtherSettingsWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Static slots hold one callback each for the whole process; only the matching Module1
        /// installer writes each one.
        /// </summary>
        internal static IntPtr configurationInfoChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr layoutSettingsInfoChangedCallback_;
        internal static IntPtr otherSettingsInfoChangedCallback_;

        private ConfigurationInfoPresentationModel configurationInfo_;
        private OtherSettingsInfoPresentationModel otherSettingsInfo_;
        private LayoutSettingsInfoPresentationModel layoutSettingsInfo_;

        public OtherSettingsWindowPresentationModel()
        {
            // Of the three models, only the configuration gets a Load call in this constructor.
            // All three are assigned through their properties rather than their fields, so each
            // assignment goes through Set with its change callback slot.
            var configurationInfo = Construct(new ConfigurationInfoPresentationModel());
            configurationInfo.Load();
            ConfigurationInfo = configurationInfo;
            OtherSettingsInfo = Construct(new OtherSettingsInfoPresentationModel());
            LayoutSettingsInfo = Construct(new LayoutSettingsInfoPresentationModel());
        }

        public ConfigurationInfoPresentationModel ConfigurationInfo
        {
            get { return configurationInfo_; }
            set { Set(ref configurationInfo_, value, configurationInfoChangedCallback_); }
        }

        public OtherSettingsInfoPresentationModel OtherSettingsInfo
        {
            get { return otherSettingsInfo_; }
            set { Set(ref otherSettingsInfo_, value, otherSettingsInfoChangedCallback_); }
        }

        public LayoutSettingsInfoPresentationModel LayoutSettingsInfo
        {
            get { return layoutSettingsInfo_; }
            set { Set(ref layoutSettingsInfo_, value, layoutSettingsInfoChangedCallback_); }
        }

        /// <summary>Keeps the settings, lets them take effect and closes the window through the main window that opened it.</summary>
        public void OK()
        {
            // Keep must run before closing, so the settings are saved and applied while the window
            // model is still open.
            Keep();
            CloseThroughOwner();
        }

        /// <summary>Closes the window through the main window that opened it.</summary>
        public void Cancel()
        {
            CloseThroughOwner();
        }

        private void CloseThroughOwner()
        {
            // The owner is read from Parent here, while Keep finds it through
            // MainWindowPresentationModel.Of. When Parent is not a main window model, nothing is
            // closed.
            var owner = Parent as MainWindowPresentationModel;
            if (owner != null)
            {
                owner.CloseOtherSettingsWindow();
            }
        }

        /// <summary>
        /// The slot is read on each access rather than copied, so an installer that runs later also
        /// reaches instances built before it.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class Module1
    {
        /// <summary>
        /// The raw pointer is stored as it is. A second call replaces the first value for every
        /// instance.
        /// </summary>
        internal static unsafe void OtherSettingsWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.OtherSettingsWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.OtherSettingsWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsWindowPresentationModelLink_InstallConfigurationInfoChangedDelegate(void* callback)
        {
            galnenia.view_model.OtherSettingsWindowPresentationModel.configurationInfoChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsWindowPresentationModelLink_InstallOtherSettingsInfoChangedDelegate(void* callback)
        {
            galnenia.view_model.OtherSettingsWindowPresentationModel.otherSettingsInfoChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void OtherSettingsWindowPresentationModelLink_InstallLayoutSettingsInfoChangedDelegate(void* callback)
        {
            galnenia.view_model.OtherSettingsWindowPresentationModel.layoutSettingsInfoChangedCallback_ = (IntPtr)callback;
        }
    }
}
