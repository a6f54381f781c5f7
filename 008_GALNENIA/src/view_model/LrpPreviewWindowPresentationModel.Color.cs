namespace galnenia.view_model
{
    /// <summary>The LRP preview: the shown image with the correction at each LRP level, side by side.</summary>
    public partial class LrpPreviewWindowPresentationModel
    {
        public void ShowImages()
        {
            var owner = Parent as CorrectionSettingWindowPresentationModel;
            if (owner == null)
            {
                return;
            }
            NormalImage = owner.CorrectedImage(1);
            MiddleImage = owner.CorrectedImage(2);
            HighImage = owner.CorrectedImage(3);
            IsLoadedImage = normalImage_ != null;
        }
    }
}
