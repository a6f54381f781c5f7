using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class ConfirmWindowUserControl : UserControl
    {
        /// <summary>
        /// The text and the two buttons are bound in the XAML to the ConfirmWindowViewModel that
        /// the SubDialog shows; there is no code-behind logic.
        /// </summary>
        public ConfirmWindowUserControl()
        {
            InitializeComponent();
        }
    }
}
