/*
 * Concrete favorite registration window view model that turns a close request into its cancel
 * action.
 */
using System;
using System.ComponentModel;
using System.Windows.Interop;

namespace TORVOVIK.ViewModel.Windows
{
    public class FavoriteRegisterWindowViewModel : FavoriteRegisterWindowViewModelBase
    {
        private bool isDisposed_;
        public FavoriteRegisterWindowViewModel(IntPtr presentationModel)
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
        /// The arguments are not read or changed; the request is passed on as CancelExecute with a
        /// null parameter.
        /// </summary>
        public void RequestClose(CancelEventArgs args)
        {
            this.CancelExecute(null);
        }
    }
}
