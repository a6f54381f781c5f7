namespace galnenia.view_model
{
    /// <summary>The select media window: an item for each input bin of the printer, with the medium it would print on.</summary>
    public partial class SelectMediaTypeWindowPresentationModel
    {
        /// <summary>Lists the input bins once the window is loaded, the current one selected.</summary>
        public override void WindowLoaded()
        {
            base.WindowLoaded();
            var area = Parent as PrintSettingsAreaPresentationModel;
            if (area == null)
            {
                return;
            }
            var old = items_;
            Items = area.MediaTypeChoices(item => Construct(item));
            old.ForEach(item => item.Destruct());
            var index = area.CurrentInputBinIndex;
            SelectedItem = index >= 0 && index < items_.Count ? items_[index] : null;
        }

        private void ApplyChoice()
        {
            var area = Parent as PrintSettingsAreaPresentationModel;
            if (area != null && selectedItem_ != null && selectedItem_.IsEnabled)
            {
                area.CurrentInputBinIndex = items_.IndexOf(selectedItem_);
                area.SelectedInputBin();
            }
        }
    }
}
