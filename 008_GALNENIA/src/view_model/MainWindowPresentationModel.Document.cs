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
