/*
 * Concrete view model for the registration marks window with no state of its own. Its Dispose
 * marks a local flag the first time and always calls the base class Dispose with the same
 * disposing value.
 */
using System;

namespace TORVOVIK.ViewModel.Windows
{
    // class RegistrationMarksWindowViewModel
    //
    // The "real" ViewModel for the RegistrationMarksWindow class.
    public class RegistrationMarksWindowViewModel : RegistrationMarksWindowViewModelBase, IDisposable
    {
        private bool isDisposed_ = false;

        // Constructor
        public RegistrationMarksWindowViewModel(IntPtr presentationModel)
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
