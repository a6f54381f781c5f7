/*
 * Concrete printer-status window view model: it passes the handle straight to its base class and
 * keeps only its own dispose flag, so base.Dispose runs on every call and does all the releasing.
 */
using System;
using TORVOVIK;
using TORVOVIK.ViewModel;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    #region Presentation model.
    public class PrinterStatusWindowViewModel : PrinterStatusWindowViewModelBase
    {
        #region Constructor/Destructor.

        public PrinterStatusWindowViewModel(IntPtr presentationModel) :
            base(presentationModel) { }

        private bool isDisposed_;

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_) {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion // Constructor/Destructor.
    }
    #endregion // Presentation model.
}
