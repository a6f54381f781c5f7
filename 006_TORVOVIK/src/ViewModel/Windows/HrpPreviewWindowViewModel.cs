/*
 * Concrete HRP preview window view model. It adds only a public UpdateCheck entry point, which
 * runs the same code as UpdateCheckCommand, and leaves all state and release work to its base
 * class.
 */
using System;

using TORVOVIK.View.Interactions.Commands;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;


namespace TORVOVIK.ViewModel.Windows
{
    public class HrpPreviewWindowViewModel : HrpPreviewWindowViewModelBase , IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Set on the first Dispose call; the release work itself is done by the base class.
        /// </summary>
        private bool isDisposed_;

        #endregion

        #region Methods


        #region Constructors

        /// <summary>
        /// The native pointer goes straight to the base constructor, which builds the link and
        /// reads its values.
        /// </summary>
        public HrpPreviewWindowViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        #endregion

        #region Implementation of IDisposable

        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed_)
            {
                this.isDisposed_ = true;
            }
            // Called on every Dispose call, so the base class applies its own run-once check.
            base.Dispose(disposing);
        }

        #endregion

        #region Interface


        /// <summary>UpdateCheckCommand相当処理を外部から呼び出せるようにする。</summary>
        public void UpdateCheck()
        {
            // The parameter is ignored by UpdateCheckExecute; the call reaches the link only while
            // one is set.
            UpdateCheckExecute(null);
        }

        #endregion


        #endregion
    }
}
