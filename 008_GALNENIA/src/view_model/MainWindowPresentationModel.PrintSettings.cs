namespace galnenia.view_model
{
    /// <summary>The main window's part in the print settings.</summary>
    public partial class MainWindowPresentationModel
    {
        /// <summary>Until a printer is made current the print settings have none: their lists are empty and their flags set so.</summary>
        partial void StartPrintSettings()
        {
            BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.ApplyCapabilities(null);
        }
    }
}
