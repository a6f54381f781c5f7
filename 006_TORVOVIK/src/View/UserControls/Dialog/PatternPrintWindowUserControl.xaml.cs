using System.Windows;
using System.Windows.Controls;
using TORVOVIK.ViewModel.Windows;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class PatternPrintWindowUserControl : UserControl
    {
        /// <summary>
        /// The patterns, the choices and the buttons are bound in the XAML to the
        /// PatternPrintWindowViewModel that the SubDialog shows; Loaded runs its LoadedCommand.
        /// </summary>
        public PatternPrintWindowUserControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model set the wait cursor when it was made; the loaded window resets it.
            ((PatternPrintWindowViewModel)DataContext).LoadedCommand.Execute(null);
        }
    }
}
