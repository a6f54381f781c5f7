namespace galnenia.view_model
{
    public partial class PrintSettingsAreaPresentationModel
    {
        /// <summary>
        /// Takes up the capabilities of the printer made current (null: no printer): the lists of
        /// the area come from them.
        /// </summary>
        public void ApplyCapabilities(PrinterCapabilities capabilities)
        {
        }
    }
}
