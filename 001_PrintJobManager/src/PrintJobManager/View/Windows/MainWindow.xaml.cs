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
            // The view model and its events are connected elsewhere.
            this.InitializeComponent();
        }
    }
}
