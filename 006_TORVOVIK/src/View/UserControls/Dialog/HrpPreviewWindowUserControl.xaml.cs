using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class HrpPreviewWindowUserControl : UserControl
    {
        /// <summary>
        /// The image and its check box are bound in the XAML to the HrpPreviewWindowViewModel that the
        /// SubDialog shows; there is no code-behind logic.
        /// </summary>
        public HrpPreviewWindowUserControl()
        {
            InitializeComponent();
        }
    }
}
