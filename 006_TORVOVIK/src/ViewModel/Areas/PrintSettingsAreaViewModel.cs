using System;

namespace TORVOVIK.ViewModel.Areas
{
    /// <summary>
    /// XAML-facing entry points, each forwarding one UI change to the base view-model logic.
    /// </summary>
    public class PrintSettingsAreaViewModel : PrintSettingsAreaViewModelBase, IDisposable
    {
        /// <summary>
        /// If Disposed flag
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintSettingsAreaViewModel(IntPtr presentationModel) : base(presentationModel)
        {

        }

        /// <summary>
        /// Finalized object
        /// </summary>
        /// <param name="disposing">disposing flag</param>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Set before base.Dispose runs, so a repeated Dispose call skips this block.
                isDisposed_ = true;
                // No dispose processing
            }

            // Runs on every call, including repeated ones, because it sits outside the isDisposed_
            // check.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Media type changed(XAML)
        /// </summary>
        public void SelectedMediaType()
        {
            // Called from XAML with no argument, so the command parameter is always null.
            SelectedMediaTypeExecute(null);
        }

        /// <summary>
        /// Paper size changed(XAML)
        /// </summary>
        public void SelectedPaperSize()
        {
            SelectedPaperSizeExecute(null);
        }

        /// <summary>
        /// CRP changed(To check)
        /// </summary>
        public void CheckedCRP()
        {
            // The checked and unchecked handlers differ only in the flag passed: true for checked,
            // false for unchecked.
            UpdateCRPSettings(true);
        }

        /// <summary>
        /// CRP changed(In order to be unchecked)
        /// </summary>
        public void UnCheckedCRP()
        {
            UpdateCRPSettings(false);
        }

        /// <summary>
        /// DRP changed(To check)
        /// </summary>
        public void CheckedDRP()
        {
            UpdateDRPSettings(true);
        }

        /// <summary>
        /// DRP changed(In order to be unchecked)
        /// </summary>
        public void UnCheckedDRP()
        {
            UpdateDRPSettings(false);
        }

        /// <summary>
        /// Print quality changed
        /// </summary>
        public void SelectedPrintQuality()
        {
            SelectedPrintQualityExecute(null);
        }
    }
}
