using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>The view of the CRP setting window: its controls are bound to its view model.</summary>
    public partial class CRPSettingUserControl : UserControl
    {
        public CRPSettingUserControl()
        {
            InitializeComponent();
        }
    }
}
