using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrintConfirmUserControl : UserControl
    {
        /// <summary>
        /// What is printed, the warnings, the choice not to show the window again and the buttons are bound in
        /// the XAML to the PrintConfirmWindowViewModel that the SubDialog shows; there is no code-behind logic.
        /// </summary>
        public PrintConfirmUserControl()
        {
            InitializeComponent();
        }
    }
}
