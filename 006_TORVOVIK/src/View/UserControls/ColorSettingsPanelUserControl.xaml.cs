using System.Windows.Controls;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// ColorSettingsPanelUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorSettingsPanelUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the ColorSettingsPanelUserControlViewModel; every control binds one of
        /// its properties or commands.
        /// </summary>
        public ColorSettingsPanelUserControl()
        {
            InitializeComponent();
        }
    }
}
