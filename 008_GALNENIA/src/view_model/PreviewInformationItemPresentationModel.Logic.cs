/*
 * Holds one text line of the information area and its visibility as a WPF Visibility code, each
 * written through Set with its own change pointer. Show collapses an item by setting it to 2.
 */
namespace galnenia.view_model
{
    public partial class PreviewInformationItemPresentationModel
    {
        private string content_;
        private int isVisibility_;

        public string Content
        {
            get { return content_; }
            set { Set(ref content_, value, contentChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int IsVisibility
        {
            get { return isVisibility_; }
            set { Set(ref isVisibility_, value, isVisibilityChangedCallback_); }
        }
    }
}
