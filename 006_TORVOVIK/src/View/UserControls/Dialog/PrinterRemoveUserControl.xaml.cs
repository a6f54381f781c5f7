using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrinterRemoveUserControl : UserControl
    {
        /// <summary>
        /// The registered printers and the buttons are bound in the XAML to the PrinterRemoveWindowViewModel that the
        /// SubDialog shows; there is no code-behind logic.
        /// </summary>
        public PrinterRemoveUserControl()
        {
            InitializeComponent();
        }
    }
}
