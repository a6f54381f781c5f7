/*
 * Registers managed callbacks with the preview area model by turning each delegate into an
 * unmanaged function pointer and storing it in a static field of the model type. Every Install
 * method takes the same two steps: it keeps the delegate in a static field of this class, then
 * hands the result of Marshal.GetFunctionPointerForDelegate to the matching model field. Both the
 * kept delegate and the model field are static, so one installation serves every instance, and a
 * second installation replaces the callback for all of them. The constructor only passes the model
 * pointer on to the base link.
 */
namespace GALNENIA.ViewModel.Areas
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Link for the preview area. Every callback is static and shared by all instances of this
    /// area type.
    /// </summary>
    public partial class PreviewAreaPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// The fields keep each delegate reachable so the function pointer handed to the model
        /// stays valid.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        /// <summary>
        /// Each field pairs with one Install method below and with one static field on
        /// PreviewAreaPresentationModel. The names match apart from the Delegate_ and Callback_
        /// suffixes.
        /// </summary>
        private static CallbackDelegate destructingDelegate_ = null;
        private static CallbackDelegate affine_MtoVChangedDelegate_ = null;
        private static CallbackDelegate previewImageDraws_mmChangedDelegate_ = null;
        private static CallbackDelegate previewTextDraws_mmChangedDelegate_ = null;
        private static CallbackDelegate previewRectDraws_mmChangedDelegate_ = null;
        private static CallbackDelegate auxiliaryDraws_gunitChangedDelegate_ = null;
        private static CallbackDelegate iconDraws_gunitChangedDelegate_ = null;
        private static CallbackDelegate drawArea_gunitChangedDelegate_ = null;
        private static CallbackDelegate displayArea_gunitChangedDelegate_ = null;
        private static CallbackDelegate menuControllerChangedDelegate_ = null;
        private static CallbackDelegate previewLineDraws_mmChangedDelegate_ = null;
        private static CallbackDelegate mouseCursorTypeChangedDelegate_ = null;
        private static CallbackDelegate auxiliaryLineDraws_gunitChangedDelegate_ = null;
        private static CallbackDelegate isGWPreviewTypeSwitchVisibilityChangedDelegate_ = null;
        private static CallbackDelegate isGWWholePreviewChangedDelegate_ = null;
        private static CallbackDelegate isGWPrintPreviewChangedDelegate_ = null;
        private static CallbackDelegate informationAreaChangedDelegate_ = null;
        private static CallbackDelegate backgroundColorChangedDelegate_ = null;
        private static CallbackDelegate progressDraws_gunitChangedDelegate_ = null;

        /// <summary>
        /// Hands the model pointer unchanged to ViewPresentationModelLink. Creating an instance
        /// installs no callbacks; that is done only through the static methods below.
        /// </summary>
        public PreviewAreaPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The delegate is stored before the pointer is taken. GetFunctionPointerForDelegate
            // throws ArgumentNullException for a null delegate, so a non-null delegate is
            // required.
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.constructedCallback_ = ptr;
        }

        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            // Reassigning the field lets the previously installed delegate be collected. The next
            // lines overwrite the model field with the new pointer, so the model does not keep the
            // old one.
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.destructingCallback_ = ptr;
        }

        public static unsafe void InstallAffine_MtoVChangedDelegate(CallbackDelegate @delegate)
        {
            // Affine_MtoV in the members part wraps the model's transform with LinkOf. This
            // delegate's pointer goes into the model's affine_MtoVChangedCallback_ field.
            affine_MtoVChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.affine_MtoVChangedCallback_ = ptr;
        }

        public static unsafe void InstallPreviewImageDraws_mmChangedDelegate(CallbackDelegate @delegate)
        {
            // Pairs with PreviewImageDraws_mm, whose getter rebuilds its ObservableCollection from
            // the model on every read.
            previewImageDraws_mmChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.previewImageDraws_mmChangedCallback_ = ptr;
        }

        public static unsafe void InstallPreviewTextDraws_mmChangedDelegate(CallbackDelegate @delegate)
        {
            previewTextDraws_mmChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.previewTextDraws_mmChangedCallback_ = ptr;
        }

        public static unsafe void InstallPreviewRectDraws_mmChangedDelegate(CallbackDelegate @delegate)
        {
            previewRectDraws_mmChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.previewRectDraws_mmChangedCallback_ = ptr;
        }

        public static unsafe void InstallAuxiliaryDraws_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            // Pairs with AuxiliaryDraws_gunit. Like the other _gunit and _mm collections, that
            // property has no setter, so only the model changes the list.
            auxiliaryDraws_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.auxiliaryDraws_gunitChangedCallback_ = ptr;
        }

        public static unsafe void InstallIconDraws_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            iconDraws_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.iconDraws_gunitChangedCallback_ = ptr;
        }

        public static unsafe void InstallDrawArea_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            // Pairs with DrawArea_gunit, which is read-only, whereas DisplayArea_gunit below also
            // has a setter that writes through ModelOf.
            drawArea_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.drawArea_gunitChangedCallback_ = ptr;
        }

        public static unsafe void InstallDisplayArea_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            displayArea_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.displayArea_gunitChangedCallback_ = ptr;
        }

        public static unsafe void InstallMenuControllerChangedDelegate(CallbackDelegate @delegate)
        {
            // Pairs with MenuController, a read-only property that wraps the model's menu
            // controller with LinkOf.
            menuControllerChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.menuControllerChangedCallback_ = ptr;
        }

        public static unsafe void InstallPreviewLineDraws_mmChangedDelegate(CallbackDelegate @delegate)
        {
            previewLineDraws_mmChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.previewLineDraws_mmChangedCallback_ = ptr;
        }

        public static unsafe void InstallMouseCursorTypeChangedDelegate(CallbackDelegate @delegate)
        {
            // Pairs with MouseCursorType, an int that the link passes through without interpreting
            // it.
            mouseCursorTypeChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.mouseCursorTypeChangedCallback_ = ptr;
        }

        public static unsafe void InstallAuxiliaryLineDraws_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            auxiliaryLineDraws_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.auxiliaryLineDraws_gunitChangedCallback_ = ptr;
        }

        public static unsafe void InstallIsGWPreviewTypeSwitchVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            // Pairs with IsGWPreviewTypeSwitchVisibility, whose int value the members part casts
            // to Visibility and exposes without a setter.
            isGWPreviewTypeSwitchVisibilityChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.isGWPreviewTypeSwitchVisibilityChangedCallback_ = ptr;
        }

        public static unsafe void InstallIsGWWholePreviewChangedDelegate(CallbackDelegate @delegate)
        {
            // This delegate and the next pair with the two bool preview flags, both of which the
            // link reads and writes straight through to the model.
            isGWWholePreviewChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.isGWWholePreviewChangedCallback_ = ptr;
        }

        public static unsafe void InstallIsGWPrintPreviewChangedDelegate(CallbackDelegate @delegate)
        {
            isGWPrintPreviewChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.isGWPrintPreviewChangedCallback_ = ptr;
        }

        public static unsafe void InstallInformationAreaChangedDelegate(CallbackDelegate @delegate)
        {
            // Pairs with InformationArea, a link to a PreviewInformationAreaPresentationModel that
            // can also be replaced through its setter.
            informationAreaChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.informationAreaChangedCallback_ = ptr;
        }

        public static unsafe void InstallBackgroundColorChangedDelegate(CallbackDelegate @delegate)
        {
            // Pairs with BackgroundColor, which is exchanged as an RgbaColorPresentationModelLink
            // in both directions.
            backgroundColorChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.backgroundColorChangedCallback_ = ptr;
        }

        public static unsafe void InstallProgressDraws_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            // This is the last of the twenty callbacks. Each Install method touches only its own
            // pair of fields, so within this class the methods do not depend on one another or on
            // their order.
            progressDraws_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            galnenia.view_model.PreviewAreaPresentationModel.progressDraws_gunitChangedCallback_ = ptr;
        }
    }
}
