namespace TORVOVIK.ViewModel.Windows
{
    using System;
    using System.Windows;

    /// <summary>
    /// Implements a ViewModel object for LrpPreviewWindowViewModel
    /// </summary>
    public class LrpPreviewWindowViewModel : LrpPreviewWindowViewModelBase, IDisposable
    {
        // support variables holding member data
        private bool                           isDisposed_;

        /// <summary>
        /// Constructor
        /// </summary>
        public LrpPreviewWindowViewModel(IntPtr presentationModel) : base (presentationModel)
        {
        }

        /// <summary>
        /// Releases the resources held by this ViewModel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            // The base is called on every Dispose call, even after the first, so it relies on its
            // own flag to free the callback data only once.
            base.Dispose(disposing);
        }
    }
}
