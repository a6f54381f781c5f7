/*
 * Holds one image drawing: the image bytes, a destination rectangle of doubles, an integer source
 * rectangle, and alpha, rotate and z-index numbers. Each setter passes the new value to Set
 * together with its own change-callback slot. The slots are static fields filled by the cli
 * installers below, so they are shared by every instance and stay IntPtr.Zero until their
 * installer runs. The constructor makes both rectangles as child models, so DstRect and SrcRect
 * are not null on a new instance.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PatternImageDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PatternImageDrawPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Static, so one installer call sets the pointer for every instance at once, including
        /// models made before it ran.
        /// </summary>
        internal static IntPtr alphaChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr dstRectChangedCallback_;
        internal static IntPtr imageDataChangedCallback_;
        internal static IntPtr rotateChangedCallback_;
        internal static IntPtr srcRectChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        private byte[] imageData_;
        private RectDoublePresentationModel dstRect_;
        private RectPresentationModel srcRect_;
        private int alpha_;
        private int rotate_;
        private int zIndex_;

        /// <summary>
        /// Builds both rectangles through Construct and assigns them through the properties. The
        /// new children therefore pass through Set with dstRectChangedCallback_ and
        /// srcRectChangedCallback_ while the constructor runs, before this model itself can be
        /// handed to any Construct.
        /// </summary>
        public PatternImageDrawPresentationModel()
        {
            DstRect = Construct(new RectDoublePresentationModel());
            SrcRect = Construct(new RectPresentationModel());
        }

        /// <summary>The image as the bytes of an image file (any format the view decodes); null for none.</summary>
        public byte[] ImageData
        {
            get { return imageData_; }
            set { Set(ref imageData_, value, imageDataChangedCallback_); }
        }

        public RectDoublePresentationModel DstRect
        {
            get { return dstRect_; }
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        /// <summary>
        /// An integer rectangle, unlike DstRect's RectDoublePresentationModel; the two are separate
        /// child models, each with its own change slot.
        /// </summary>
        public RectPresentationModel SrcRect
        {
            get { return srcRect_; }
            set { Set(ref srcRect_, value, srcRectChangedCallback_); }
        }

        public int Alpha
        {
            get { return alpha_; }
            set { Set(ref alpha_, value, alphaChangedCallback_); }
        }

        /// <summary>
        /// A plain int, passed on through Set with rotateChangedCallback_ as given.
        /// </summary>
        public int Rotate
        {
            get { return rotate_; }
            set { Set(ref rotate_, value, rotateChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }

        /// <summary>
        /// Hands the base class the pointer to use for Constructed. It reads the static field on
        /// each access, so a pointer installed after this instance was made is still picked up.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Same as ConstructedSlot, for the Destructing callback.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class cli
    {
        /// <summary>
        /// Stores the native function pointer as an IntPtr; the cast keeps the address, and nothing
        /// here calls it.
        /// </summary>
        internal static unsafe void PatternImageDrawPresentationModelLink_installAlphaChangedCallback(void* callback)
        {
            galnenia.view_model.PatternImageDrawPresentationModel.alphaChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternImageDrawPresentationModelLink_installConstructedCallback(void* callback)
        {
            galnenia.view_model.PatternImageDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternImageDrawPresentationModelLink_installDestructingCallback(void* callback)
        {
            galnenia.view_model.PatternImageDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternImageDrawPresentationModelLink_installDstRectChangedCallback(void* callback)
        {
            galnenia.view_model.PatternImageDrawPresentationModel.dstRectChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternImageDrawPresentationModelLink_installImageDataChangedCallback(void* callback)
        {
            galnenia.view_model.PatternImageDrawPresentationModel.imageDataChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternImageDrawPresentationModelLink_installRotateChangedCallback(void* callback)
        {
            galnenia.view_model.PatternImageDrawPresentationModel.rotateChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternImageDrawPresentationModelLink_installSrcRectChangedCallback(void* callback)
        {
            galnenia.view_model.PatternImageDrawPresentationModel.srcRectChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternImageDrawPresentationModelLink_installZIndexChangedCallback(void* callback)
        {
            galnenia.view_model.PatternImageDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
