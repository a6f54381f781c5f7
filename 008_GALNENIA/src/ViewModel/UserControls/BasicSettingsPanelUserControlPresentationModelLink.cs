/*
 * Connects a native basic-settings panel model to managed code and exposes its five settings areas
 * as link objects. Static Install methods hand callback pointers to native code through
 * NativeModule setters, one per callback kind. Each instance wraps a single native model pointer.
 * Every area property reads the native child model through BasicSettingsPanelUserControlModel and
 * turns it into a link with LinkOf. The four writable ones turn a link back into its model with
 * ModelOf before storing it.
 */
using System;
using GALNENIA.ViewModel.Areas;
using System.Runtime.InteropServices;
using NativePresentationModel = System.IntPtr;
using galnenia.view_model;

namespace GALNENIA.ViewModel.UserControls
{
    /// <summary>
    /// Links the native basic-settings panel model to managed code. The callbacks are
    /// class-wide, not per instance.
    /// </summary>
    public class BasicSettingsPanelUserControlPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// NativePresentationModel is an alias for IntPtr, so this takes a raw native pointer and
        /// passes it unchanged to the view-link base.
        /// </summary>
        public BasicSettingsPanelUserControlPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Each field is the only managed root for its callback. The native side holds only a raw
        /// pointer, which does not stop garbage collection.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// There are seven roots in total: construction, destruction, and one change notification
        /// per area property below.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorManagementSettingsAreaViewModelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate gwFrameSettingsAreaViewModelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate layoutSettingsAreaViewModelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate printSettingsAreaViewModelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate textSettingsAreaChangedDelegate_;

        /// <summary>
        /// The assignment must come first: once the pointer is published, native code may call it
        /// at any time, so the delegate has to be rooted already.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.BasicSettingsPanelUserControlPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Keeps the same assign-then-publish order as InstallConstructedDelegate. Calling it again
        /// replaces the stored delegate, leaving the earlier one without this root.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.BasicSettingsPanelUserControlPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Each remaining install differs only in its field and the NativeModule setter it calls.
        /// Keep the store-then-set pairing when adding one; otherwise native code would hold a
        /// pointer to a delegate that nothing roots.
        /// </summary>
        public static unsafe void InstallColorManagementSettingsAreaViewModelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            colorManagementSettingsAreaViewModelChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.BasicSettingsPanelUserControlPresentationModelLink__set_ColorManagementSettingsAreaViewModelChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallGwFrameSettingsAreaViewModelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            gwFrameSettingsAreaViewModelChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.BasicSettingsPanelUserControlPresentationModelLink__set_GwFrameSettingsAreaViewModelChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallLayoutSettingsAreaViewModelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            layoutSettingsAreaViewModelChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.BasicSettingsPanelUserControlPresentationModelLink__set_LayoutSettingsAreaViewModelChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallPrintSettingsAreaViewModelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            printSettingsAreaViewModelChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.BasicSettingsPanelUserControlPresentationModelLink__set_PrintSettingsAreaViewModelChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallTextSettingsAreaChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            textSettingsAreaChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.BasicSettingsPanelUserControlPresentationModelLink__set_TextSettingsAreaChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Fetched from the base class on every access rather than cached, so each area property
        /// reads the current native model.
        /// </summary>
        private BasicSettingsPanelUserControlPresentationModel BasicSettingsPanelUserControlModel
        {
            get { return ModelAs<BasicSettingsPanelUserControlPresentationModel>(); }
        }

        /// <summary>
        /// The getter wraps the native print-area model in a link. The setter unwraps the given
        /// link with ModelOf and stores its model in the panel. The layout, colour management and
        /// frame areas work the same way.
        /// </summary>
        public PrintSettingsAreaPresentationModelLink PrintSettingsAreaViewModel
        {
            get { return LinkOf<PrintSettingsAreaPresentationModelLink>(BasicSettingsPanelUserControlModel.PrintSettingsAreaViewModel); }
            set { BasicSettingsPanelUserControlModel.PrintSettingsAreaViewModel = ModelOf<PrintSettingsAreaPresentationModel>(value); }
        }

        public LayoutSettingsAreaPresentationModelLink LayoutSettingsAreaViewModel
        {
            get { return LinkOf<LayoutSettingsAreaPresentationModelLink>(BasicSettingsPanelUserControlModel.LayoutSettingsAreaViewModel); }
            set { BasicSettingsPanelUserControlModel.LayoutSettingsAreaViewModel = ModelOf<LayoutSettingsAreaPresentationModel>(value); }
        }

        public ColorManagementSettingsAreaPresentationModelLink ColorManagementSettingsAreaViewModel
        {
            get { return LinkOf<ColorManagementSettingsAreaPresentationModelLink>(BasicSettingsPanelUserControlModel.ColorManagementSettingsAreaViewModel); }
            set { BasicSettingsPanelUserControlModel.ColorManagementSettingsAreaViewModel = ModelOf<ColorManagementSettingsAreaPresentationModel>(value); }
        }

        public GWFrameSettingsAreaPresentationModelLink GwFrameSettingsAreaViewModel
        {
            get { return LinkOf<GWFrameSettingsAreaPresentationModelLink>(BasicSettingsPanelUserControlModel.GwFrameSettingsAreaViewModel); }
            set { BasicSettingsPanelUserControlModel.GwFrameSettingsAreaViewModel = ModelOf<GWFrameSettingsAreaPresentationModel>(value); }
        }

        /// <summary>
        /// This is the only area with a getter alone, so this link cannot replace the text settings
        /// area; it can only read it.
        /// </summary>
        public TextSettingsAreaPresentationModelLink TextSettingsArea
        {
            get { return LinkOf<TextSettingsAreaPresentationModelLink>(BasicSettingsPanelUserControlModel.TextSettingsArea); }
        }
    }
}
