namespace galnenia.view_model
{
    /// <summary>The layout area takes up the document: it places and arranges the images by the layout in force.</summary>
    public partial class MainWindowPresentationModel
    {
        partial void StartLayout()
        {
            LayoutSettingsArea.Start(Document);
        }
    }
}
