/*
 * Describes a rectangle drawing in double coordinates: a destination rectangle, an exclude area,
 * stroke and fill colours, a stroke thickness and a z index. The constructor builds the rectangle
 * and both colour models at once and passes each one through Construct, but it leaves the exclude
 * area null. Later changes go through the property setters, and each setter hands the base class's
 * Set the static slot that matches its property. The link's install methods in GALNENIA.ViewModel
 * fill those slots, and the two slot overrides give the creation and teardown slots to the base
 * class.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.RectDrawDoublePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RectDrawDoublePresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// There is one slot per property plus a creation slot and a teardown slot. All are static,
        /// so every instance fires through the same pointers.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr dstRect_gunitChangedCallback_;
        internal static IntPtr excludeArea_gunitChangedCallback_;
        internal static IntPtr fillChangedCallback_;
        internal static IntPtr strokeChangedCallback_;
        internal static IntPtr strokeThicknessChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        /// <summary>
        /// Child models are held by reference. Setting DstRect_gunit, Stroke or Fill replaces the
        /// whole child; it does not edit the one built in the constructor.
        /// </summary>
        private RectDoublePresentationModel dstRect_gunit_;
        private ExcludeAreaInfoPresentationModel excludeArea_gunit_;
        private RgbaColorPresentationModel stroke_;
        /// <summary>
        /// These value fields start at 0 because the constructor never touches them.
        /// </summary>
        private uint strokeThickness_;
        private RgbaColorPresentationModel fill_;
        private int zIndex_;

        /// <summary>
        /// Replacing the rectangle goes through Set with dstRect_gunitChangedCallback_. Editing
        /// Left or Width on the child instead goes through the RectDoublePresentationModel setters
        /// and that type's slots.
        /// </summary>
        public RectDoublePresentationModel DstRect_gunit
        {
            get { return dstRect_gunit_; }
            set { Set(ref dstRect_gunit_, value, dstRect_gunitChangedCallback_); }
        }

        /// <summary>
        /// This reads null until something sets it, because no exclude area is built up front.
        /// Callers must allow for null here.
        /// </summary>
        public ExcludeAreaInfoPresentationModel ExcludeArea_gunit
        {
            get { return excludeArea_gunit_; }
            set { Set(ref excludeArea_gunit_, value, excludeArea_gunitChangedCallback_); }
        }

        public RgbaColorPresentationModel Stroke
        {
            get { return stroke_; }
            set { Set(ref stroke_, value, strokeChangedCallback_); }
        }

        /// <summary>
        /// The thickness is unsigned, so negative values cannot be stored.
        /// </summary>
        public uint StrokeThickness
        {
            get { return strokeThickness_; }
            set { Set(ref strokeThickness_, value, strokeThicknessChangedCallback_); }
        }

        public RgbaColorPresentationModel Fill
        {
            get { return fill_; }
            set { Set(ref fill_, value, fillChangedCallback_); }
        }

        /// <summary>
        /// The value is signed, so a z index may be negative.
        /// </summary>
        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }

        /// <summary>
        /// The draw owns its rectangle and colours, each announced through its Constructed callback;
        /// the exclude area stays empty until one is set.
        /// </summary>
        public RectDrawDoublePresentationModel()
        {
            // The fields are assigned directly, not through the setters. No changed slot reaches
            // Set for these first values. The children are built in this order: rectangle, stroke,
            // fill.
            dstRect_gunit_ = Construct(new RectDoublePresentationModel());
            stroke_ = Construct(new RgbaColorPresentationModel());
            fill_ = Construct(new RgbaColorPresentationModel());
        }

        /// <summary>
        /// Gives the base class this type's own creation slot rather than one from a sibling model.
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
    partial class RectDrawDoublePresentationModelLink
    {
        /// <summary>
        /// Casts the raw pointer to IntPtr and writes it into one static slot, replacing whatever
        /// an earlier call stored. The other installers below follow the same pattern, one slot
        /// each.
        /// </summary>
        private static unsafe void galnenia_view_model_RectDrawDoublePresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawDoublePresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawDoublePresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RectDrawDoublePresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawDoublePresentationModelLink_InstallDstRect_gunitChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawDoublePresentationModel.dstRect_gunitChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawDoublePresentationModelLink_InstallExcludeArea_gunitChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawDoublePresentationModel.excludeArea_gunitChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawDoublePresentationModelLink_InstallFillChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawDoublePresentationModel.fillChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawDoublePresentationModelLink_InstallStrokeChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawDoublePresentationModel.strokeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawDoublePresentationModelLink_InstallStrokeThicknessChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawDoublePresentationModel.strokeThicknessChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawDoublePresentationModelLink_InstallZIndexChangedDelegate(void* callback)
        {
            // This is the last of the eight installers. Together they cover every static slot
            // declared above.
            galnenia.view_model.RectDrawDoublePresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
