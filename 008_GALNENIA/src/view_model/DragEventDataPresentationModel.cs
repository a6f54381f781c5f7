using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.DragEventDataPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class DragEventDataPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr allowedEffectsChangedCallback_;
        internal static IntPtr dropIndexChangedCallback_;
        internal static IntPtr effectsChangedCallback_;
        internal static IntPtr filesChangedCallback_;
        internal static IntPtr itemImageIdsChangedCallback_;
        internal static IntPtr itemIndexesChangedCallback_;
        internal static IntPtr positionChangedCallback_;
        internal static IntPtr sourceTypeChangedCallback_;
        internal static IntPtr validItemIndexesChangedCallback_;

        protected override IntPtr ConstructedSlot
        {
            get { return IntPtr.Zero; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return IntPtr.Zero; }
        }
    }
}
