using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using TORVOVIK.ViewModel.Windows;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PrintHistoryUserControl : UserControl
    {
        /// <summary>
        /// Layout, lists and buttons come from the XAML; the code below only hands the lists' focus
        /// and the end of a favorite's edit to the view model.
        /// </summary>
        public PrintHistoryUserControl()
        {
            InitializeComponent();
        }

        private PrintHistoryWindowViewModel ViewModel
        {
            get { return DataContext as PrintHistoryWindowViewModel; }
        }

        private void PrintHistoryList_GotFocus(object sender, RoutedEventArgs e)
        {
            ViewModel?.GotFocusPrintHistory(sender, e);
        }

        private void PrintHistoryList_LostFocus(object sender, RoutedEventArgs e)
        {
            ViewModel?.LostFocusPrintHistory(sender, e);
        }

        private void MySettingsList_GotFocus(object sender, RoutedEventArgs e)
        {
            ViewModel?.GotFocusFavorite(sender, e);
        }

        private void MySettingsList_LostFocus(object sender, RoutedEventArgs e)
        {
            ViewModel?.LostFocusFavorite(sender, e);
        }

        /// <summary>A favorite's name or comment was edited: the model takes it up (or refuses it).</summary>
        private void FavoriteText_LostFocus(object sender, RoutedEventArgs e)
        {
            ViewModel?.CorrectFavoriteCommand.Execute(null);
        }
    }
}
