using System.Windows.Controls;
using System.Windows.Input;

using TORVOVIK.ViewModel.Windows;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class TrimSettingUserControl : UserControl
    {
        /// <summary>
        /// The image, the frame and the buttons are bound in the XAML to the TrimSettingWindowViewModel
        /// that the SubDialog shows; the mouse on the trim area goes to the view model's handlers,
        /// which pass its position on the area to the model.
        /// </summary>
        public TrimSettingUserControl()
        {
            InitializeComponent();
        }

        private TrimSettingWindowViewModel ViewModel
        {
            get { return DataContext as TrimSettingWindowViewModel; }
        }

        private void TrimArea_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.MouseLeftButtonDown(sender, e);
        }

        private void TrimArea_MouseMove(object sender, MouseEventArgs e)
        {
            ViewModel?.MouseMove(sender, e);
        }

        private void TrimArea_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.MouseLeftButtonUp(sender, e);
        }

        private void TrimArea_LostMouseCapture(object sender, MouseEventArgs e)
        {
            ViewModel?.LostMouseCapture(sender, e);
        }

        private void TrimArea_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel?.MouseLeave(sender, e);
        }
    }
}
