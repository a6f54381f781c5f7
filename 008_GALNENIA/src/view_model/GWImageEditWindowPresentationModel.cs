/*
 * Keeps the image edit window model's native callback pointers in static fields that every
 * instance shares, and gives the base class its construct and destruct pointers through the two
 * overrides. Here the installers sit in an internal static helper class with snake_case names,
 * each storing the pointer it is handed and replacing any earlier one. The Logic part's setters
 * pass the matching field to Set.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.GWImageEditWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class GWImageEditWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Passed once per WindowLoaded; no other method here assigns AffineTransform.
        /// </summary>
        internal static IntPtr affineTransformChangedCallback_;
        internal static IntPtr auxiliaryDrawsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        /// <summary>
        /// Passed in the constructor, when DisplayArea_gunit gets its model; WindowLoaded later
        /// changes that model's Width and Height in place, without setting the property.
        /// </summary>
        internal static IntPtr displayArea_gunitChangedCallback_;
        /// <summary>
        /// MakeImage swaps ImageData inside the same draw and disposes the old data, so after
        /// WindowLoaded this slot is not passed again.
        /// </summary>
        internal static IntPtr imageDraw_pxChangedCallback_;
        /// <summary>
        /// Passed from ShowImage, which sets IsEnableClear true while the offset differs from
        /// PointF.Empty, so after Clear it turns false.
        /// </summary>
        internal static IntPtr isEnableClearChangedCallback_;
        /// <summary>
        /// Passed with MoveCursor (2) when MouseDown starts a drag and with 0 whenever EndDrag
        /// runs.
        /// </summary>
        internal static IntPtr mouseCursorTypeChangedCallback_;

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

namespace galnenia.view_model
{
    internal static partial class GWImageEditWindowPresentationModelBase_cli_method
    {
        internal static unsafe void install_affine_transform_changed_callback(void* callback)
        {
            galnenia.view_model.GWImageEditWindowPresentationModel.affineTransformChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_auxiliary_draws_changed_callback(void* callback)
        {
            galnenia.view_model.GWImageEditWindowPresentationModel.auxiliaryDrawsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_constructed_callback(void* callback)
        {
            galnenia.view_model.GWImageEditWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_destructing_callback(void* callback)
        {
            galnenia.view_model.GWImageEditWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_display_area_gunit_changed_callback(void* callback)
        {
            galnenia.view_model.GWImageEditWindowPresentationModel.displayArea_gunitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_image_draw_px_changed_callback(void* callback)
        {
            galnenia.view_model.GWImageEditWindowPresentationModel.imageDraw_pxChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_is_enable_clear_changed_callback(void* callback)
        {
            galnenia.view_model.GWImageEditWindowPresentationModel.isEnableClearChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void install_mouse_cursor_type_changed_callback(void* callback)
        {
            galnenia.view_model.GWImageEditWindowPresentationModel.mouseCursorTypeChangedCallback_ = (IntPtr)callback;
        }
    }
}
