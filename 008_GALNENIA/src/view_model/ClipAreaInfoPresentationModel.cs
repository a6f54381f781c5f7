using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ClipAreaInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ClipAreaInfoPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr clipRectChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;

        private RectDoublePresentationModel clipRect_;

        public RectDoublePresentationModel ClipRect
        {
            get { return clipRect_; }
            set { Set(ref clipRect_, value, clipRectChangedCallback_); }
        }

        /// <summary>The clip area owns its rectangle: it is made here and announced through its Constructed callback.</summary>
        public ClipAreaInfoPresentationModel()
        {
            clipRect_ = Construct(new RectDoublePresentationModel());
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

namespace galnenia.view_model
{
    internal static partial class ClipAreaInfoPresentationModelLink
    {
        internal static unsafe void InstallClipRectChangedDelegate(void* callback)
        {
            galnenia.view_model.ClipAreaInfoPresentationModel.clipRectChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.ClipAreaInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.ClipAreaInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }
    }
}
