/*
 * A concrete print-confirm window view model that adds only a constructor taking the native
 * pointer and a Dispose that always forwards to its base.
 */
using System;
using System.Windows;
using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel.Windows
{
    public class PrintConfirmWindowViewModel : PrintConfirmWindowViewModelBase, IDisposable
    {
        private Boolean isDisposed_ = false;

        public PrintConfirmWindowViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        protected override void Dispose(Boolean disposing)
        {
            if (!this.isDisposed_)
            {
                this.isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
    }
}
