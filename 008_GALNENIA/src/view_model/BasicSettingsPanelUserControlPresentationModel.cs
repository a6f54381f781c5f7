/*
 * Groups the five settings areas of the basic settings panel: print, layout, color management,
 * frame and text. The constructor makes each area and passes it through Construct, so each
 * property returns an area from the start rather than null. Each setter swaps an area through Set
 * with its own static slot; the installers at the end fill those slots, which every panel shares.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.UserControls.BasicSettingsPanelUserControlPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class BasicSettingsPanelUserControlPresentationModel : ViewPresentationModel
    {
        internal static IntPtr colorManagementSettingsAreaViewModelChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr gwFrameSettingsAreaViewModelChangedCallback_;
        internal static IntPtr layoutSettingsAreaViewModelChangedCallback_;
        internal static IntPtr printSettingsAreaViewModelChangedCallback_;
        internal static IntPtr textSettingsAreaChangedCallback_;

        private PrintSettingsAreaPresentationModel printSettingsAreaViewModel_;
        private LayoutSettingsAreaPresentationModel layoutSettingsAreaViewModel_;
        private ColorManagementSettingsAreaPresentationModel colorManagementSettingsAreaViewModel_;
        private GWFrameSettingsAreaPresentationModel gwFrameSettingsAreaViewModel_;
        private TextSettingsAreaPresentationModel textSettingsArea_;

        /// <summary>
        /// Set is handed both the old area, through the field, and the new one; this setter does
        /// nothing more with the old area.
        /// </summary>
        public PrintSettingsAreaPresentationModel PrintSettingsAreaViewModel
        {
            get { return printSettingsAreaViewModel_; }
            set { Set(ref printSettingsAreaViewModel_, value, printSettingsAreaViewModelChangedCallback_); }
        }

        public LayoutSettingsAreaPresentationModel LayoutSettingsAreaViewModel
        {
            get { return layoutSettingsAreaViewModel_; }
            set { Set(ref layoutSettingsAreaViewModel_, value, layoutSettingsAreaViewModelChangedCallback_); }
        }

        public ColorManagementSettingsAreaPresentationModel ColorManagementSettingsAreaViewModel
        {
            get { return colorManagementSettingsAreaViewModel_; }
            set { Set(ref colorManagementSettingsAreaViewModel_, value, colorManagementSettingsAreaViewModelChangedCallback_); }
        }

        public GWFrameSettingsAreaPresentationModel GwFrameSettingsAreaViewModel
        {
            get { return gwFrameSettingsAreaViewModel_; }
            set { Set(ref gwFrameSettingsAreaViewModel_, value, gwFrameSettingsAreaViewModelChangedCallback_); }
        }

        /// <summary>
        /// Named without the ViewModel suffix the other four carry; its slot and installer use the
        /// same shorter name.
        /// </summary>
        public TextSettingsAreaPresentationModel TextSettingsArea
        {
            get { return textSettingsArea_; }
            set { Set(ref textSettingsArea_, value, textSettingsAreaChangedCallback_); }
        }

        /// <summary>
        /// The panel owns its areas: each is made here and announced through its Constructed callback.
        /// </summary>
        public BasicSettingsPanelUserControlPresentationModel()
        {
            // Made in the order print, layout, color management, frame, text, and stored straight
            // into the fields, so none of the five change slots is handed over for these first
            // areas.
            printSettingsAreaViewModel_ = Construct(new PrintSettingsAreaPresentationModel());
            layoutSettingsAreaViewModel_ = Construct(new LayoutSettingsAreaPresentationModel());
            colorManagementSettingsAreaViewModel_ = Construct(new ColorManagementSettingsAreaPresentationModel());
            gwFrameSettingsAreaViewModel_ = Construct(new GWFrameSettingsAreaPresentationModel());
            textSettingsArea_ = Construct(new TextSettingsAreaPresentationModel());
        }

        protected override IntPtr ConstructedSlot
        {
            // Returns the shared static slot, so a reinstall reaches panels already made.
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
    internal static partial class NativeModule
    {
        /// <summary>
        /// Each installer casts the pointer to IntPtr and stores it; a later call for the same slot
        /// replaces it for every panel. This one feeds the ColorManagementSettingsAreaViewModel
        /// setter.
        /// </summary>
        internal static unsafe void BasicSettingsPanelUserControlPresentationModelLink__set_ColorManagementSettingsAreaViewModelChangedDelegate(void* callback)
        {
            galnenia.view_model.BasicSettingsPanelUserControlPresentationModel.colorManagementSettingsAreaViewModelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot that ConstructedSlot returns.
        /// </summary>
        internal static unsafe void BasicSettingsPanelUserControlPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.BasicSettingsPanelUserControlPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot that DestructingSlot returns.
        /// </summary>
        internal static unsafe void BasicSettingsPanelUserControlPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.BasicSettingsPanelUserControlPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot of the GwFrameSettingsAreaViewModel setter.
        /// </summary>
        internal static unsafe void BasicSettingsPanelUserControlPresentationModelLink__set_GwFrameSettingsAreaViewModelChangedDelegate(void* callback)
        {
            galnenia.view_model.BasicSettingsPanelUserControlPresentationModel.gwFrameSettingsAreaViewModelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot of the LayoutSettingsAreaViewModel setter.
        /// </summary>
        internal static unsafe void BasicSettingsPanelUserControlPresentationModelLink__set_LayoutSettingsAreaViewModelChangedDelegate(void* callback)
        {
            galnenia.view_model.BasicSettingsPanelUserControlPresentationModel.layoutSettingsAreaViewModelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot of the PrintSettingsAreaViewModel setter.
        /// </summary>
        internal static unsafe void BasicSettingsPanelUserControlPresentationModelLink__set_PrintSettingsAreaViewModelChangedDelegate(void* callback)
        {
            galnenia.view_model.BasicSettingsPanelUserControlPresentationModel.printSettingsAreaViewModelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot of the TextSettingsArea setter.
        /// </summary>
        internal static unsafe void BasicSettingsPanelUserControlPresentationModelLink__set_TextSettingsAreaChangedDelegate(void* callback)
        {
            galnenia.view_model.BasicSettingsPanelUserControlPresentationModel.textSettingsAreaChangedCallback_ = (IntPtr)callback;
        }
    }
}
