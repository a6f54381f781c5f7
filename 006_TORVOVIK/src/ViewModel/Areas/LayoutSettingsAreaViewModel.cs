using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows.Controls;

namespace TORVOVIK.ViewModel.Areas
{
    /// <summary>
    /// ViewModel for square area that contains controls with layouts.
    /// </summary>
    public class LayoutSettingsAreaViewModel : LayoutSettingsAreaViewModelBase, IDisposable
    {
        /// <summary>
        /// Indicate wheter object has been disposed.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Create a new instance of viewmodel.
        /// </summary>
        public LayoutSettingsAreaViewModel()
            : this(IntPtr.Zero)
        {
        }

        /// <summary>
        /// Create a new instance of viewmodel.
        /// </summary>
        /// <param name="presentationModel">Pointer to c++ object.</param>
        public LayoutSettingsAreaViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Event handler for Registerd layout selection changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        public void RegisterdLayoutSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null argument or a change that only removes items (deselection, list cleared)
            // applies nothing; only a newly added selection triggers a layout apply.
            if (e == null || e.AddedItems.Count == 0)
            {
                return;
            }

            // The command takes no parameter here, so whatever SelectLayoutExecute applies is not
            // passed from the event args.
            SelectLayoutExecute(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            // The base disposal runs on every call, even after the flag is already set, so
            // repeated disposal is forwarded each time.
            base.Dispose(disposing);
        }
    }
}
