namespace TORVOVIK.ViewModel.Windows
{
    using System;
    using System.Windows;
    using TORVOVIK.View.Interactions.Commands;
    using TORVOVIK.ViewModel;

    /// <summary>
    /// Implements a ViewModel object for LayoutRegisterWindowViewModel
    /// </summary>
    public class LayoutRegisterWindowViewModel : LayoutRegisterWindowViewModelBase, IDisposable
    {
        // support variables holding member data
        private bool                           isDisposed_;

        /// <summary>
        /// Constructor
        /// </summary>
        public LayoutRegisterWindowViewModel(IntPtr presentationModel) : base (presentationModel)
        {
            // These go through the property setters, so a value that differs from what the link
            // reported is also written back to the link.
            this.IsRegisterEnabled = false;
            this.IsDeleteEnable = false;
			// -1 is not a position in any list, so a delete before anything is picked carries no
			// real index.
			this.DeleteLayoutIndex = -1;
        }

        /// <summary>
        /// Releases the resources held by this ViewModel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Executes the RegisterLayoutCommand relay command.
        /// </summary>
        protected override void RegisterLayoutExecute(Object param)
        {
            // The command parameter is ignored; the current name is sent instead.
            base.RegisterLayoutExecute(this.RegisterlayoutName);
        }

        /// <summary>
        /// Executes the DeleteLayoutCommand relay command.
        /// </summary>
        protected override void DeleteLayoutExecute(Object param)
        {
            // The base unboxes its parameter as Int32, so this must stay an Int32.
            base.DeleteLayoutExecute(this.DeleteLayoutIndex);
        }
    }
}
