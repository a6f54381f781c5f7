using System.Windows;
using System.Windows.Controls;
using TORVOVIK.ViewModel.Areas;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// ColorManagementSettingsAreaUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorManagementSettingsAreaUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the ColorManagementSettingsAreaViewModel; the handlers below pass the
        /// colour mode selection and the check box change to it.
        /// </summary>
        public ColorManagementSettingsAreaUserControl()
        {
            InitializeComponent();
        }

        private void ComboBoxColorMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as ColorManagementSettingsAreaViewModel)?.ColorModeSelectionChanged();
        }

        private void CheckBoxHRP_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as ColorManagementSettingsAreaViewModel)?.Checked();
        }
    }
}
