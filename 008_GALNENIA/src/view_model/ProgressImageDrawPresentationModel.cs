/*
 * Declares the model for a progress image draw: a centre point, a playing flag, a resource key and
 * a z-index. Each property has a static native callback slot that its setter hands to Set. The
 * constructor creates the centre point through Construct, so a new draw starts with a child model
 * instead of null. The link's private installers, one per slot, store the pointers they are
 * handed, and because the slots are static, they serve every instance.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ProgressImageDrawPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr dstCenterPointChangedCallback_;
        internal static IntPtr isPlayingChangedCallback_;
        internal static IntPtr resourceKeyChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

        /// <summary>
        /// Assigned directly in the constructor, so the initial point is never handed to Set with
        /// the DstCenterPoint slot; only later replacements are.
        /// </summary>
        private PointDoublePresentationModel dstCenterPoint_;
        /// <summary>
        /// Starts false and changes only through the setter; nothing in this class toggles it.
        /// </summary>
        private bool isPlaying_;
        private string resourceKey_;
        /// <summary>
        /// Starts at 0. The model only stores the value and hands its slot to Set; it does not read
        /// it anywhere.
        /// </summary>
        private int zIndex_;

        public PointDoublePresentationModel DstCenterPoint
        {
            get { return dstCenterPoint_; }
            // Assigning here swaps the reference only; the setter does nothing with the previous
            // point, which the constructor made through Construct.
            set { Set(ref dstCenterPoint_, value, dstCenterPointChangedCallback_); }
        }

        public bool IsPlaying
        {
            get { return isPlaying_; }
            set { Set(ref isPlaying_, value, isPlayingChangedCallback_); }
        }

        public string ResourceKey
        {
            get { return resourceKey_; }
            set { Set(ref resourceKey_, value, resourceKeyChangedCallback_); }
        }

        public int ZIndex
        {
            get { return zIndex_; }
            set { Set(ref zIndex_, value, zIndexChangedCallback_); }
        }

        /// <summary>The draw owns its centre point, announced through its Constructed callback.</summary>
        public ProgressImageDrawPresentationModel()
        {
            dstCenterPoint_ = Construct(new PointDoublePresentationModel());
        }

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
    partial class ProgressImageDrawPresentationModelLink
    {
        /// <summary>
        /// Each installer replaces whatever pointer its slot held, for all instances at once.
        /// </summary>
        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallDstCenterPointChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.dstCenterPointChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallIsPlayingChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.isPlayingChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallResourceKeyChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.resourceKeyChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_ProgressImageDrawPresentationModelLink_InstallZIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.ProgressImageDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
