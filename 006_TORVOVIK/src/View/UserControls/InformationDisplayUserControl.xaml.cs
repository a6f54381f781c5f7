using System.Windows.Controls;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// InformationDisplayUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class InformationDisplayUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the tooltip content, a list of items that each carry Item and
        /// Content; the XAML shows one row per item.
        /// </summary>
        public InformationDisplayUserControl()
        {
            InitializeComponent();
        }
    }
}
