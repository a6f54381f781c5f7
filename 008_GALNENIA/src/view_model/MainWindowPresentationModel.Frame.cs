namespace galnenia.view_model
{
    /// <summary>The gallery-wrap frame settings take up the document.</summary>
    public partial class MainWindowPresentationModel
    {
        partial void StartFrame()
        {
            BasicSettingsPanelUserControlViewModel.GwFrameSettingsAreaViewModel.Start(Document);
        }
    }
}
