using System.Linq;

namespace galnenia.view_model
{
    /// <summary>The information under the preview: the selected slot's image, its file name on the left, its size and resolution on the right.</summary>
    public partial class PreviewInformationAreaPresentationModel
    {
        /// <summary>A WPF Visibility value: 0 Visible, 2 Collapsed.</summary>
        private const int Visible = 0;
        private const int Collapsed = 2;

        /// <summary>Shows a slot's image; null or an empty slot hides both items.</summary>
        internal void Show(LayoutDocument document, DocumentSlot slot)
        {
            var items = slot == null ? null : PreviewDrawing.SlotInformation(document, slot).Select(i => i.Key + ": " + i.Value).ToList();
            bool shown = items != null && items.Count > 0;
            LeftContentItem.Content = shown ? items[0] : null;
            RightContentItem.Content = shown ? string.Join("   ", items.Skip(1)) : null;
            LeftContentItem.IsVisibility = shown ? Visible : Collapsed;
            RightContentItem.IsVisibility = shown ? Visible : Collapsed;
        }
    }
}
