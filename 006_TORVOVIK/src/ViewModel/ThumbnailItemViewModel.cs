/*
 * Concrete view model over a pointer that leaves all state to ThumbnailItemViewModelBase and adds
 * one way to announce a selection change.
 */
using GALNENIA.ViewModel;
using System;

namespace TORVOVIK.ViewModel
{
    public class ThumbnailItemViewModel : ThumbnailItemViewModelBase
    {
        bool isDisposed_;

        public ThumbnailItemViewModel(IntPtr presentationModel)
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

        /// <summary>
        /// Only raises the "IsSelected" notification and changes no state, so bound listeners read
        /// the value again.
        /// </summary>
        public void RaiseIsSelectedChanged()
        {
            RaisePropertyChanged("IsSelected");
        }
    }
}
