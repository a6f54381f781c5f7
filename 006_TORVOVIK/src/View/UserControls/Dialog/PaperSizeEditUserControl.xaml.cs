using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>The view of the paper size edit window: its controls are bound to its view model.</summary>
    public partial class PaperSizeEditUserControl : UserControl
    {
        public PaperSizeEditUserControl()
        {
            InitializeComponent();
        }
    }
}
