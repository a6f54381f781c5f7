using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class RegistrationMarksUserControl : UserControl
    {
        /// <summary>
        /// The controls are bound in the XAML to the RegistrationMarksWindowViewModel that the SubDialog shows; there is no
        /// code-behind logic.
        /// </summary>
        public RegistrationMarksUserControl()
        {
            InitializeComponent();
        }
    }
}
