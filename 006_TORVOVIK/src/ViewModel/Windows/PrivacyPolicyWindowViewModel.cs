/*
 * Concrete view model for the privacy policy window, built on the base class's link handling. Its
 * Dispose only marks itself once and always forwards to the base, which releases the commands, the
 * link and the callback data.
 */
using System;

namespace TORVOVIK.ViewModel.Windows
{
    // class PrivacyPolicyWindowViewModel
    //
    // The "real" ViewModel for the PrivacyPolicyWindow class.
    public class PrivacyPolicyWindowViewModel : PrivacyPolicyWindowViewModelBase, IDisposable
    {
        private bool isDisposed_ = false;

        // Constructor
        public PrivacyPolicyWindowViewModel(IntPtr presentationModel)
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
