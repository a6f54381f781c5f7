using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class LrpPreviewWindowUserControl : UserControl
    {
        /// <summary>
        /// The three images are bound in the XAML to the LrpPreviewWindowViewModel that the SubDialog
        /// shows; there is no code-behind logic.
        /// </summary>
        public LrpPreviewWindowUserControl()
        {
            InitializeComponent();
        }
    }
}
