/*
 * Adds only a guarded Dispose to LayoutSettingsInfoViewModelBase: construction passes the
 * presentation model pointer straight to the base, and Dispose marks itself done before always
 * calling base.Dispose.
 */
using System;

namespace TORVOVIK.ViewModel
{
    public class LayoutSettingsInfoViewModel : LayoutSettingsInfoViewModelBase, IDisposable
    {
        #region constructors and destructor

        private bool isDisposed_ = false;

        public LayoutSettingsInfoViewModel(System.IntPtr presentationModel)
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
        #endregion

    }
}
