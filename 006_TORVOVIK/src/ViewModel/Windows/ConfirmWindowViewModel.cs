/*
 * Concrete view model for the confirm window; it adds only a disposal flag and passes the
 * presentation-model pointer straight to ConfirmWindowViewModelBase.
 */
using System;

namespace TORVOVIK.ViewModel.Windows
{
    public class ConfirmWindowViewModel : ConfirmWindowViewModelBase, IDisposable
    {
        private bool isDisposed_ = false;

        public ConfirmWindowViewModel(IntPtr presentationModel) : base(presentationModel) { }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
    }
}
