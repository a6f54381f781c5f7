using System.Windows.Controls;
using TORVOVIK.ViewModel.Areas;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// GWFrameSettingsAreaUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class GWFrameSettingsAreaUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the GWFrameSettingsAreaViewModel; every control binds one of its
        /// properties or commands.
        /// </summary>
        public GWFrameSettingsAreaUserControl()
        {
            InitializeComponent();
        }

        private void ComboBoxFrameSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (DataContext as GWFrameSettingsAreaViewModel)?.SelectedFrameSizeCommand.Execute(null);
        }
    }
}
