namespace galnenia.view_model
{
    /// <summary>The main window's document, which every area reads and changes.</summary>
    public partial class MainWindowPresentationModel
    {
        private readonly LayoutDocument document_ = new LayoutDocument();

        public LayoutDocument Document
        {
            get { return document_; }
        }

        /// <summary>
        /// Once the main window and its areas are made, each area takes up the document and what
        /// lasts between runs, in this order; each is written in the area's own file.
        /// </summary>
        partial void StartLayout();
        partial void StartPrintSettings();
        partial void StartPrinters();
        partial void StartFrame();
        partial void StartColor();
        partial void StartFavorites();
        partial void StartEditing();
        partial void StartPreview();
        partial void StartPrinting();

        /// <summary>The main window that a model belongs to (itself, or its nearest owner), or null.</summary>
        public static MainWindowPresentationModel Of(ObjectPresentationModel model)
        {
            while (model != null && !(model is MainWindowPresentationModel))
            {
                model = model.Parent;
            }
            return (MainWindowPresentationModel)model;
        }
    }
}
