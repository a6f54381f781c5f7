/*
 * Keeps one static native pointer for each changed property and each lifetime event of the preview
 * model, and passes the two lifetime pointers to the base class through overridden slot
 * properties. Because the fields are static, a pointer stored once serves every instance of the
 * class.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PreviewAreaPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Each field's name pairs it with the property or draw list it belongs to;
        /// mouseCursorTypeChangedCallback_, for example, goes with MouseCursorType, which Drag and
        /// ButtonUp set from CursorAt.
        /// </summary>
        internal static IntPtr affine_MtoVChangedCallback_;
        internal static IntPtr auxiliaryDraws_gunitChangedCallback_;
        internal static IntPtr auxiliaryLineDraws_gunitChangedCallback_;
        internal static IntPtr backgroundColorChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayArea_gunitChangedCallback_;
        internal static IntPtr drawArea_gunitChangedCallback_;
        internal static IntPtr iconDraws_gunitChangedCallback_;
        internal static IntPtr informationAreaChangedCallback_;
        internal static IntPtr isGWPreviewTypeSwitchVisibilityChangedCallback_;
        internal static IntPtr isGWPrintPreviewChangedCallback_;
        internal static IntPtr isGWWholePreviewChangedCallback_;
        internal static IntPtr menuControllerChangedCallback_;
        internal static IntPtr mouseCursorTypeChangedCallback_;
        internal static IntPtr previewImageDraws_mmChangedCallback_;
        internal static IntPtr previewLineDraws_mmChangedCallback_;
        internal static IntPtr previewRectDraws_mmChangedCallback_;
        internal static IntPtr previewTextDraws_mmChangedCallback_;
        internal static IntPtr progressDraws_gunitChangedCallback_;

        /// <summary>
        /// The getter reads the static field on each access, so it returns whatever pointer was
        /// stored last, even one stored after this model was made.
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
