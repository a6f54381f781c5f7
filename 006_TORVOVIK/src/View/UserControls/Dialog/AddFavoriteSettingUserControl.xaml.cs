using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class AddFavoriteSettingUserControl : UserControl
    {
        /// <summary>
        /// The fields and the buttons are bound in the XAML to the
        /// AddFavoriteSettingWindowViewModel that the SubDialog shows; there is no code-behind logic.
        /// </summary>
        public AddFavoriteSettingUserControl()
        {
            InitializeComponent();
        }
    }
}
