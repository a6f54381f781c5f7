using System.Windows.Controls;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// TextSettingsAreaUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class TextSettingsAreaUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the TextSettingsAreaViewModel; every control binds one of its
        /// properties.
        /// </summary>
        public TextSettingsAreaUserControl()
        {
            InitializeComponent();
        }
    }
}
