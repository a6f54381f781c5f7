/*
 * Concrete view model over a pointer: construction and cleanup are left to
 * PaperSizeDataViewModelBase, and Dispose here only sets its own flag before deferring.
 */
using GALNENIA.ViewModel;
using System;

namespace TORVOVIK.ViewModel
{
    public class PaperSizeDataViewModel : PaperSizeDataViewModelBase
    {
        bool isDisposed_;

        public PaperSizeDataViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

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
