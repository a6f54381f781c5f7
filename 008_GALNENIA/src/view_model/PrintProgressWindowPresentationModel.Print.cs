namespace galnenia.view_model
{
    public partial class PrintProgressWindowPresentationModel
    {
        /// <summary>The print that the window shows; null until one starts.</summary>
        internal PrintJob Job { get; set; }
    }
}
