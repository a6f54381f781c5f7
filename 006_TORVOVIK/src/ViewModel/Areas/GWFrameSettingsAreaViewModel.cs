using System;

namespace TORVOVIK.ViewModel.Areas
{
    /// <summary>
    /// ViewModel for the frame settings area.
    /// </summary>
    public class GWFrameSettingsAreaViewModel : GWFrameSettingsAreaViewModelBase
    {
        /// <summary>
        /// Create a new instance of viewmodel.
        /// </summary>
        /// <param name="presentationModel">Pointer to c++ object.</param>
        public GWFrameSettingsAreaViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }
    }
}
