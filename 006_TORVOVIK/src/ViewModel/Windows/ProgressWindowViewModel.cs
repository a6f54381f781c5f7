/*
 * Concrete view model for the progress window. It adds no state of its own, and its Dispose only
 * sets a local flag once and always hands on to the base class cleanup.
 */
using System;

namespace TORVOVIK.ViewModel.Windows
{
    // class ProgressWindowViewModel
    //
    // The "real" ViewModel for the ProgressWindow class.
    public class ProgressWindowViewModel : ProgressWindowViewModelBase
    {
        private bool isDisposed_ = false;

        // Constructor
        public ProgressWindowViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        // Dispose
        override protected void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }
    }
}
