/*
 * Printer-info view model that passes the pointer to its base.
 */
using System;
using GALNENIA;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel {
    public class PrinterInfoViewModel : PrinterInfoViewModelBase, IDisposable {
        private bool						isDisposed_;
        public PrinterInfoViewModel(IntPtr presentationModel) : base(presentationModel) {
        }
        /// <summary>
        /// Flag set once; base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (!isDisposed_) {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
    }
}
