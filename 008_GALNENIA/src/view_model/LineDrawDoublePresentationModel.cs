using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.LineDrawDoublePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LineDrawDoublePresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr dashLength_gunitChangedCallback_;
        internal static IntPtr dashSpace_gunitChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr endPoint_gunitChangedCallback_;
        internal static IntPtr excludeAreas_gunitChangedCallback_;
        internal static IntPtr startPoint_gunitChangedCallback_;
        internal static IntPtr strokeChangedCallback_;
        internal static IntPtr strokeThicknessChangedCallback_;
        internal static IntPtr zIndexChangedCallback_;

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
