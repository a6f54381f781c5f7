using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>The view of the custom print quality window: its controls are bound to its view model.</summary>
    public partial class CustomPrintQualityUserControl : UserControl
    {
        public CustomPrintQualityUserControl()
        {
            InitializeComponent();
        }
    }
}
