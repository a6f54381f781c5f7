using System.Windows.Controls;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// ToolBarAreaUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ToolBarAreaUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the ToolBarAreaViewModel; every control binds one of its properties
        /// or commands.
        /// </summary>
        public ToolBarAreaUserControl()
        {
            InitializeComponent();
        }
    }
}
