/*
 * Routes print setting input from the XAML to the print settings view model: the media type, paper
 * size and print quality selections call its methods, the input bin selection runs its command,
 * and each check box's two states call paired methods.
 */
using System.Windows;
using System.Windows.Controls;
using TORVOVIK.ViewModel.Areas;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// PrintSettingsAreaUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintSettingsAreaUserControl : UserControl
    {
        /// <summary>
        /// The DataContext is the PrintSettingsAreaViewModel; the handlers below pass selection and
        /// check changes to its XAML entry points.
        /// </summary>
        public PrintSettingsAreaUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read fresh on each event; the as cast gives null for an unset or other DataContext, and
        /// the null-conditional calls then do nothing.
        /// </summary>
        private PrintSettingsAreaViewModel ViewModel
        {
            get { return DataContext as PrintSettingsAreaViewModel; }
        }

        private void ComboBoxMediaType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel?.SelectedMediaType();
        }

        private void ComboBoxPaperSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel?.SelectedPaperSize();
        }

        private void ComboBoxInputBin_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Executed with a null parameter rather than through a direct method call.
            ViewModel?.SelectedInputBinCommand.Execute(null);
        }

        private void ComboBoxPrintQuality_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel?.SelectedPrintQuality();
        }

        private void CheckBoxCRP_Checked(object sender, RoutedEventArgs e)
        {
            ViewModel?.CheckedCRP();
        }

        private void CheckBoxCRP_Unchecked(object sender, RoutedEventArgs e)
        {
            ViewModel?.UnCheckedCRP();
        }

        /// <summary>
        /// The DRP box's check and uncheck are handled apart from the CRP box's, with no link
        /// between the two here.
        /// </summary>
        private void CheckBoxDRP_Checked(object sender, RoutedEventArgs e)
        {
            ViewModel?.CheckedDRP();
        }

        private void CheckBoxDRP_Unchecked(object sender, RoutedEventArgs e)
        {
            ViewModel?.UnCheckedDRP();
        }
    }
}
