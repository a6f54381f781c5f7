using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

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

        /// <summary>
        /// The tone curve's input and output boxes write to the curve as typed; leaving a box or
        /// pressing Enter in it moves the chosen point to the values, kept within range.
        /// </summary>
        private void ToneCurveValue_LostFocus(object sender, RoutedEventArgs e)
        {
            ToneCurve.CorrectInputAndOutputValues();
        }

        private void ToneCurveValue_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ToneCurve.CorrectInputAndOutputValues();
            }
        }
    }
}
