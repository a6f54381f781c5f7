namespace galnenia.view_model
{
    /// <summary>The preview takes up the document once the main window and its areas are made.</summary>
    public partial class MainWindowPresentationModel
    {
        partial void StartPreview()
        {
            PreviewArea.Start(Document);
        }
    }
}
