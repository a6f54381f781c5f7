namespace TORVOVIK.View.UserControls.Dialog
{
    using System.Windows.Controls;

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
    }
}
