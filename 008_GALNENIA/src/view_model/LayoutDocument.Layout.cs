namespace galnenia.view_model
{
    /// <summary>The layout settings that print on every page of the document besides its slots.</summary>
    public partial class LayoutDocument
    {
        private readonly PageExtras extras_ = new PageExtras();

        /// <summary>Registration marks, texts and the black blank area; the layout and text settings areas set them.</summary>
        public PageExtras Extras
        {
            get { return extras_; }
        }

        /// <summary>Whether a drag on the preview moves the selected slots; the layout area's Move slot option sets it.</summary>
        public bool IsMoveSlotEnabled { get; set; } = true;
    }
}
