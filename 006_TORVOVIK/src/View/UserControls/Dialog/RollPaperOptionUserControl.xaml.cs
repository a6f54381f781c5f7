using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>The view of the roll paper option window: its controls are bound to its view model.</summary>
    public partial class RollPaperOptionUserControl : UserControl
    {
        public RollPaperOptionUserControl()
        {
            InitializeComponent();
        }
    }
}
