using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class LayoutRegisterUserControl : UserControl
    {
        /// <summary>
        /// The controls are bound in the XAML to the LayoutRegisterWindowViewModel that the SubDialog shows; there is no
        /// code-behind logic.
        /// </summary>
        public LayoutRegisterUserControl()
        {
            InitializeComponent();
        }
    }
}
