using System.Windows;
using PrintJobManager.Model;
using PrintJobManager.ViewModel;

namespace PrintJobManager.View.Windows
{
    /// <summary>
    /// Class: main window
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MainWindow()
        {
            // The view model is set by App; its window events are handed on below.
            this.InitializeComponent();
        }

        /// <summary>Hands Closing to the view model, which hides the window instead</summary>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            (this.DataContext as MainWindowViewModel)?.MainWindowClosing(sender, e);
        }

        /// <summary>Hands Closed to the view model</summary>
        private void MainWindow_Closed(object sender, System.EventArgs e)
        {
            (this.DataContext as MainWindowViewModel)?.MainWindowClosed(sender, e);
        }

        /// <summary>Hands Activated to the view model</summary>
        private void MainWindow_Activated(object sender, System.EventArgs e)
        {
            (this.DataContext as MainWindowViewModel)?.MainWindowActivated(sender, e);
        }
    }
}
