using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrinterStatusUserControl : UserControl
    {
        /// <summary>
        /// The printer, the progress and the buttons are bound in the XAML to the PrinterStatusWindowViewModel that the
        /// SubDialog shows; there is no code-behind logic.
        /// </summary>
        public PrinterStatusUserControl()
        {
            InitializeComponent();
        }
    }
}
