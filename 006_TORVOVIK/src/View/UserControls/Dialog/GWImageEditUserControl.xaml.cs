using System.Windows.Controls;
using System.Windows.Input;
using TORVOVIK.ViewModel.Windows;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>
    /// The GW image edit window's view: the mouse on the canvas moves the image, through the
    /// GWImageEditWindowViewModel's handlers; everything else is bound in the XAML.
    /// </summary>
    public partial class GWImageEditUserControl : UserControl
    {
        public GWImageEditUserControl()
        {
            InitializeComponent();
        }

        private GWImageEditWindowViewModel ViewModel
        {
            get { return DataContext as GWImageEditWindowViewModel; }
        }

        private void EditCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.MouseLeftButtonDown(sender, e);
        }

        private void EditCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            ViewModel?.MouseMove(sender, e);
        }

        private void EditCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.MouseLeftButtonUp(sender, e);
        }

        private void EditCanvas_LostMouseCapture(object sender, MouseEventArgs e)
        {
            ViewModel?.LostMouseCapture(sender, e);
        }

        private void EditCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel?.MouseLeave(sender, e);
        }
    }
}
