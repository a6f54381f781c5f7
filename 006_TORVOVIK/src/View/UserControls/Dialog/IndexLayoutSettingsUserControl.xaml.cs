using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class IndexLayoutSettingsUserControl : UserControl
    {
        /// <summary>
        /// The controls are bound in the XAML to the IndexLayoutSettingsWindowViewModel that the SubDialog shows; there is no
        /// code-behind logic.
        /// </summary>
        public IndexLayoutSettingsUserControl()
        {
            InitializeComponent();
        }
    }
}
