/*
 * Code-behind that only builds the frame size edit control's XAML-defined content.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>
    /// GWFrameSizeEditUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class GWFrameSizeEditUserControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GWFrameSizeEditUserControl()
        {
            InitializeComponent();
        }
    }
}
