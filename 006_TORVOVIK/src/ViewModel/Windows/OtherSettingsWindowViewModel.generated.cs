/*
 * Concrete settings-window view model that the link callbacks create; its Dispose just sets its
 * own flag and hands all cleanup to the base class.
 */
using System;

namespace TORVOVIK.ViewModel.Windows
{
    public class OtherSettingsWindowViewModel : OtherSettingsWindowViewModelBase, IDisposable
    {
        private bool isDisposed_;

        public OtherSettingsWindowViewModel(IntPtr presentationModel)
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
