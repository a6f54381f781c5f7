using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrintHistoryUserControl : UserControl
    {
        /// <summary>
        /// Layout, lists and buttons come entirely from the XAML; there is no code-behind logic.
        /// </summary>
        public PrintHistoryUserControl()
        {
            InitializeComponent();
        }
    }
}
