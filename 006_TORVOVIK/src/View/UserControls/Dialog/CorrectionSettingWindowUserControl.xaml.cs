using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    public partial class CorrectionSettingWindowUserControl : UserControl
    {
        /// <summary>
        /// The correction settings, the image before and after the correction and the buttons are bound
        /// in the XAML to the CorrectionSettingWindowViewModel that the SubDialog shows; there is no
        /// code-behind logic.
        /// </summary>
        public CorrectionSettingWindowUserControl()
        {
            InitializeComponent();
        }
    }
}
