using System.Windows.Controls;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// BasicSettingsPanelUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class BasicSettingsPanelUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the BasicSettingsPanelUserControlViewModel; each setting area is
        /// shown from the view model's area property.
        /// </summary>
        public BasicSettingsPanelUserControl()
        {
            InitializeComponent();
        }
    }
}
