using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrintProgressUserControl : UserControl
    {
        /// <summary>
        /// The page, copies, CRP message, progress and stop button are bound in the XAML to the
        /// PrintProgressWindowViewModel that the SubDialog shows; there is no code-behind logic.
        /// </summary>
        public PrintProgressUserControl()
        {
            InitializeComponent();
        }
    }
}
