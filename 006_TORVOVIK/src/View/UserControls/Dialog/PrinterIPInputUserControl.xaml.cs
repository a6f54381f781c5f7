using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrinterIPInputUserControl : UserControl
    {
        /// <summary>
        /// The address fields and the buttons are bound in the XAML to the PrinterIPInputWindowViewModel that the
        /// SubDialog shows; there is no code-behind logic.
        /// </summary>
        public PrinterIPInputUserControl()
        {
            InitializeComponent();
        }
    }
}
