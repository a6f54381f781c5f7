using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PatternPrintWindowUserControl : UserControl
    {
        /// <summary>
        /// The patterns, the choices and the buttons are bound in the XAML to the
        /// PatternPrintWindowViewModel that the SubDialog shows; there is no code-behind logic.
        /// </summary>
        public PatternPrintWindowUserControl()
        {
            InitializeComponent();
        }
    }
}
