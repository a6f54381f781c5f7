namespace TORVOVIK.View.UserControls.Dialog
{
    using System.Windows.Controls;
    using TORVOVIK.ViewModel.Windows;

    /// <summary>
    /// OtherSettingsUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class OtherSettingsUserControl : UserControl
    {
        /// <summary>
        /// OtherSettingsUserControl クラスの新しいインスタンスを初期化する。
        /// </summary>
        public OtherSettingsUserControl()
        {
            // Builds the named controls declared in the XAML; they stay null until this call
            // returns.
            InitializeComponent();
        }

        /// <summary>A color matching list changed: the model enables the reference buttons that follow from it.</summary>
        private void ComboBoxColorMatching_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as OtherSettingsWindowViewModel;
            if (viewModel != null && viewModel.OtherSettingsInfo != null)
            {
                viewModel.OtherSettingsInfo.ColorMatchingChangedCommand.Execute(null);
            }
        }
    }
}
