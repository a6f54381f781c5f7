using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using PrintJobManager.Model;
using PrintJobManager.Utility;

namespace PrintJobManager.ViewModel
{
    /// <summary>
    /// Class: main window ViewModel
    /// </summary>
    internal class MainWindowViewModel : PJMViewModelBase, IDisposable
    {
        /// <summary>Indicates if window is hidden</summary>
        private bool isHidden_;
        /// <summary>Class: Indicates if window is closeable</summary>
        private bool canClose_;
        /// <summary>Indicates if refresh process is disposed</summary>
        private bool isDisposed_;
        /// <summary>Class: print management area ViewModel</summary>
        private PrintJobManagementAreaViewModel printManagementAreaViewModel_;

        /// <summary>Title</summary>
        public string Title { get; private set; }


        /// <summary>Gets/sets window closed</summary>
        public bool CanClose
        {
            // Recomputed by UpdateCanClose from the hidden flag and the job count; the public
            // setter lets other code override that result.
            get
            {
                return this.canClose_;
            }
            set
            {
                this.SetProperty(ref this.canClose_, value);
            }
        }

        /// <summary>Gets/sets print management ViewModel</summary>
        public PrintJobManagementAreaViewModel PrintJobManagementAreaViewModel
        {
            get
            {
                return this.printManagementAreaViewModel_;
            }
            // The handler is moved from the old object to the new one so that a replaced or
            // cleared area stops driving UpdateCanClose.
            private set
            {
                // If the old/new object is different, spread / change the handler
                if (PrintJobManagementAreaViewModel != null)
                {
                    PrintJobManagementAreaViewModel.PropertyChanged -= PrintJobManagerAreaPropertyChanged;
                }
                this.SetProperty(ref this.printManagementAreaViewModel_, value);
                if (PrintJobManagementAreaViewModel != null)
                {
                    PrintJobManagementAreaViewModel.PropertyChanged += PrintJobManagerAreaPropertyChanged;
                }
            }
        }

        /// <summary>Gets/sets window hidden flag</summary>
        private bool IsHidden
        {
            get
            {
                return this.isHidden_;
            }
            set
            {
                this.SetProperty(ref this.isHidden_, value);
            }
        }


        /// <summary>
        /// Initializer
        /// </summary>
        /// <param name="title">Title</param>
        public MainWindowViewModel(string title)
        {
            this.Title = title;
        }

        /// <summary>
        /// Free resource
        /// </summary>
        /// <param name="disposing">Discarding flag</param>
        protected override void Dispose(bool disposing)
        {
            // The area is disposed before it is set to null, because setting it null only detaches
            // the handler and does not release it.
            if (this.isDisposed_ == false)
            {
                if (disposing)
                {
                    // The managed resource is cleared
                    this.PrintJobManagementAreaViewModel?.Dispose();
                    this.PrintJobManagementAreaViewModel = null;
                }
                this.isDisposed_ = true;
            }
            // Discarding base class
            base.Dispose(disposing);
        }

        /// <summary>
        /// Try to initialize
        /// </summary>
        /// <param name="observePath">observe path</param>
        /// <returns>true: success / false: fail</returns>
        public bool TryInit(string observePath)
        {
            // Setup model
            this.PrintJobManagementAreaViewModel = new PrintJobManagementAreaViewModel();
            // The handler is attached before TryInit runs, so count changes raised during
            // initialisation already update CanClose.
            return this.PrintJobManagementAreaViewModel.TryInit(observePath);
        }

        /// <summary>
        /// Method: occurs when MainWindow is closing.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">CancelEventArgs</param>
        public void MainWindowClosing(object sender, CancelEventArgs e)
        {
            // Change window display to not display
            IsHidden = WindowUtil.HideWindow(Title, true);
            // Update status
            UpdateCanClose();
            // In principle, since the finish process is not performed,
            // Cancel the completion by e.Cancel = true.
            e.Cancel = true;
        }

        /// <summary>
        /// Method: occurs when MainWindow is closed.  Note that this will always occur.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        public void MainWindowClosed(object sender, EventArgs e)
        {
            // At the time the application is closed, the model is disposed of.
            this.Dispose();
        }

        /// <summary>
        /// Method: Occurs when MainWindow is activated.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        public void MainWindowActivated(object sender, EventArgs e)
        {
            // Change the window display to not hide
            IsHidden = false;
            // Update status
            UpdateCanClose();
        }

        /// <summary>
        /// Method: Occurs when printjobmanagerarea viewmodel is changed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        private void PrintJobManagerAreaPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var pjmar = sender as PrintJobManagementAreaViewModel;
            if (pjmar == null)
            {
                return;
            }

            // Only the job count matters for CanClose; other property changes from the area are
            // ignored.
            if (e.PropertyName.Equals("DuringOperationJobCount"))
            {
                UpdateCanClose();
            }
        }

        /// <summary>
        /// Subscribe property changed event
        /// </summary>
        /// <param name="action">Callback function desired to subscribe</param>
        /// <returns>Unsubscriber</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "By design")]
        public UnsubscribeObject SubscribePropertyChagedEvent(Action<object, PropertyChangedEventArgs> action)
        {
            // The returned object removes the same delegate; keep it and dispose it to stop
            // receiving events. A null action throws on Invoke at subscription.
            this.PropertyChanged += action.Invoke;
            return new UnsubscribeObject(() =>
            {
                this.PropertyChanged -= action.Invoke;
            });
        }

        /// <summary>
        /// Update the CanClose value
        /// </summary>
        private void UpdateCanClose()
        {
            // Able to close if the window is hidden and no job is in operation
            this.CanClose = IsHidden && this.PrintJobManagementAreaViewModel.DuringOperationJobCount == 0;
        }
    }
}
