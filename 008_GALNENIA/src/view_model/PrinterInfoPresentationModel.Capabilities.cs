namespace galnenia.view_model
{
    public partial class PrinterInfoPresentationModel
    {
        /// <summary>What the printer answered when it was last asked; null before that.</summary>
        public PrinterCapabilities Capabilities { get; set; }
    }
}
