using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrivacyPolicyUserControl : UserControl
    {
        /// <summary>
        /// The policy's text and the OK button are bound in the XAML to the
        /// PrivacyPolicyWindowViewModel that the SubDialog shows (its title is the window's);
        /// there is no code-behind logic.
        /// </summary>
        public PrivacyPolicyUserControl()
        {
            InitializeComponent();
        }
    }
}
