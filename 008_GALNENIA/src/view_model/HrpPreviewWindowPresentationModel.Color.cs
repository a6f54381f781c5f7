namespace galnenia.view_model
{
    /// <summary>The HRP preview: the shown image without and with the correction chosen in the correction setting window.</summary>
    public partial class HrpPreviewWindowPresentationModel
    {
        /// <summary>Makes the two images from the correction setting window's choice; the corrected one is shown first.</summary>
        public void ShowImages()
        {
            var owner = Parent as CorrectionSettingWindowPresentationModel;
            if (owner == null)
            {
                return;
            }
            NormalImage = owner.CorrectedImage(null);
            HrpImage = owner.CorrectedImage(owner.ChosenLevel);
            IsHRP = true;
            UpdateCheck();
            IsLoadedImage = normalImage_ != null;
        }
    }
}
