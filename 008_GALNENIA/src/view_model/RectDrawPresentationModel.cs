/*
 * Describes a rectangle drawing in integer coordinates: a destination rectangle, stroke and fill
 * colours, a stroke thickness and a z index. The constructor builds the rectangle and both colour
 * models and passes each one through Construct, so none of the three starts null. Each setter
 * hands the base class's Set the static slot for its property, and the link's install methods in
 * GALNENIA.ViewModel fill those slots. The two slot overrides give the base class the creation and
 * teardown slots.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.RectDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RectDrawPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These slots are static and shared by every instance. A slot stays IntPtr.Zero until its
        /// installer runs.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr dstRectChangedCallback_;
        internal static IntPtr fillChangedCallback_;
        internal static IntPtr strokeChangedCallback_;
        internal static IntPtr strokeThicknessChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        /// <summary>
        /// This is a RectPresentationModel, so the destination rectangle uses int sides rather than
        /// doubles.
        /// </summary>
        private RectPresentationModel dstRect_;
        private RgbaColorPresentationModel stroke_;
        /// <summary>
        /// Starts at 0, and being unsigned it cannot go below 0.
        /// </summary>
        private uint strokeThickness_;
        private RgbaColorPresentationModel fill_;
        private int zIndex_;

        /// <summary>
        /// Replacing the rectangle fires through dstRectChangedCallback_. Changes to its sides go
        /// through the RectPresentationModel setters and that type's slots instead.
        /// </summary>
        public RectPresentationModel DstRect
        {
            get { return dstRect_; }
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        public RgbaColorPresentationModel Stroke
        {
            get { return stroke_; }
            set { Set(ref stroke_, value, strokeChangedCallback_); }
        }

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
        /// Starts at 0 and may be set negative.
        /// </summary>
        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }

        /// <summary>The draw owns its rectangle and colours, each announced through its Constructed callback.</summary>
        public RectDrawPresentationModel()
        {
            // The fields are assigned directly, not through the setters. No changed slot reaches
            // Set for these first children. The children are built in this order: rectangle,
            // stroke, fill.
            dstRect_ = Construct(new RectPresentationModel());
            stroke_ = Construct(new RgbaColorPresentationModel());
            fill_ = Construct(new RgbaColorPresentationModel());
        }

        /// <summary>
        /// Gives the base class this type's own creation slot.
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
    partial class RectDrawPresentationModelLink
    {
        /// <summary>
        /// Casts the raw pointer to IntPtr and stores it in one static slot, overwriting any
        /// earlier install. The installers below do the same for the other slots.
        /// </summary>
        private static unsafe void galnenia_view_model_RectDrawPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RectDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawPresentationModelLink_InstallDstRectChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawPresentationModel.dstRectChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawPresentationModelLink_InstallFillChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawPresentationModel.fillChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawPresentationModelLink_InstallStrokeChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawPresentationModel.strokeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawPresentationModelLink_InstallStrokeThicknessChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawPresentationModel.strokeThicknessChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RectDrawPresentationModelLink_InstallZIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.RectDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
