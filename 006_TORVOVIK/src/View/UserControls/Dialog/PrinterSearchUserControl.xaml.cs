using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrinterSearchUserControl : UserControl
    {
        /// <summary>
        /// The search type, the printers found and the buttons are bound in the XAML to the PrinterSearchWindowViewModel that
        /// the SubDialog shows; the address window opens through its OpenWindowBehavior.
        /// </summary>
        public PrinterSearchUserControl()
        {
            InitializeComponent();
        }
    }
}
