using System.Windows;

namespace TORVOVIK.View.Windows.Dialog
{
    /// <summary>
    /// AboutDialogWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AboutDialogWindow : Window
    {
        public AboutDialogWindow()
        {
            InitializeComponent();

            VersionText = "1.6.1";
            CopyrightText = "2018 - 2025";

            this.DataContext = this;
        }

        private void Close_Click(object send, RoutedEventArgs e)
        {
            this.Close();
        }

        public string VersionText { get; set; }

        public string CopyrightText { get; set; }
    }
}
