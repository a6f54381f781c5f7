namespace galnenia.view_model
{
    /// <summary>The tool bar's zoom: it passes a choice on to the preview and shows the zoom in force.</summary>
    public partial class ToolBarAreaPresentationModel
    {
        private PreviewAreaPresentationModel PreviewArea
        {
            get { return MainWindowPresentationModel.Of(this).PreviewArea; }
        }

        /// <summary>The view chose a preset of ZoomPresetItems.</summary>
        private void ZoomPresetChosen()
        {
            PreviewArea.SetZoomPreset(currentZoomPresetID_);
        }

        /// <summary>Shows the zoom in force (its preset, its percentage) and what can be done with it, without taking it as a choice.</summary>
        internal void ShowZoom(int presetId, string scale, bool canZoomIn, bool canZoomOut)
        {
            Set(ref currentZoomPresetID_, presetId, currentZoomPresetIDChangedCallback_);
            DisplayPreviewScaleString = scale;
            IsZoomInEnable = canZoomIn;
            IsZoomOutEnable = canZoomOut;
            IsFitEnable = true;
        }
    }
}
