using System.Windows.Controls;
using TORVOVIK.ViewModel.Areas;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// LayoutSettingsAreaUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class LayoutSettingsAreaUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the LayoutSettingsAreaViewModel; every control binds one of its
        /// properties or commands.
        /// </summary>
        public LayoutSettingsAreaUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view model applies the chosen layout only when the change adds a selection.
        /// </summary>
        private void ComboBoxLayoutType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as LayoutSettingsAreaViewModel)?.RegisterdLayoutSelectionChanged(sender, e);
        }
    }
}
