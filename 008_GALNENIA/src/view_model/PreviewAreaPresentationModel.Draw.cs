using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>The preview's draw lists, made again from the main window's document after each change.</summary>
    public partial class PreviewAreaPresentationModel
    {
        /// <summary>
        /// Adds the draws of what the page carries besides its slots (registration marks, header
        /// and footer text) to the lists being made; the layout area writes it.
        /// </summary>
        partial void AddPageExtras(LayoutDocument document, DocumentPage page, List<PreviewLineDrawPresentationModel> lines, List<PreviewTextDrawPresentationModel> texts);
    }
}
