/*
 * Code-behind for a floating menu that captures the mouse on a left press and runs view-model
 * commands from two combo boxes. isComboBoxItemSelected is set by a mouse-down on an item, or by
 * Enter on an item, in the preview handlers. Whichever DropDownClosed handler runs next reads the
 * flag and then clears it, so a drop-down closed by clicking outside or pressing Escape executes
 * no command. The size combo box also shows or hides a placeholder text depending on whether it
 * has a selection.
 */
using TORVOVIK.ViewModel;
using TORVOVIK.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TORVOVIK.View.UserControls
{
    /// <summary>
    /// PreviewFloatingMenuUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PreviewFloatingMenuUserControl : UserControl
    {
        /// <summary>
        /// One flag serves both combo boxes; because every drop-down close resets it to false, a
        /// pick in one combo box cannot later trigger the other's command.
        /// </summary>
        private bool isComboBoxItemSelected = false;

        #region constructor

        public PreviewFloatingMenuUserControl()
        {
            InitializeComponent();
        }
        #endregion constructor

        #region Method

        /// <summary>
        /// マウスが左クリックされたときに移動
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Capture keeps mouse input routed to this control even after the pointer leaves it,
            // so the release of the button is still received here.
            this.CaptureMouse();
            MouseButtonEventHandler mouseUp = null;
            // MouseLeftButtonDownで登録したイベントを削除するために少々複雑な記述になっている
            mouseUp = (senderObject, eventArgs) =>
            {
                this.ReleaseMouseCapture();
                // The handler removes itself, so each press adds exactly one handler and repeated
                // clicks do not pile up subscriptions.
                this.MouseLeftButtonUp -= mouseUp;
                eventArgs.Handled = true;
            };
            // ユーザコントロールから外れた時にマウスキャプチャが解除されないため
            // 自身でMouseLeftButtonUpのイベントを監視してマウスキャプチャを解除する
            this.MouseLeftButtonUp += mouseUp;
            e.Handled = true;
        }

        /// <summary>
        /// comboBoxItemが選択された
        /// </summary>
        private void comboBoxItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            isComboBoxItemSelected = true;
        }

        /// <summary>
        /// comboBoxItemが選択された
        /// </summary>
        private void comboBoxItem_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Return counts as a choice; arrow keys that merely move the highlight leave the
            // flag false.
            if (e.Key == Key.Return) 
            {
                isComboBoxItemSelected = true;
            }
        }

        /// <summary>
        /// comboBoxの大きさが変更された
        /// </summary>
        private void sizeComboBox_SelectionChanged(object sender, System.EventArgs e)
        {
            if (this.SizeComboBox.SelectedItem != null)
            {
                // Hidden rather than Collapsed keeps the placeholder's layout space, so the
                // surrounding layout does not shift when it toggles.
                SizeComboBoxUnselectedText.Visibility = Visibility.Hidden;
            }
            else
            {
                SizeComboBoxUnselectedText.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// CombBoxが閉じた
        /// </summary>
        private void sizeComboBox_DropDownClosed(object sender, System.EventArgs e)
        {
            if (isComboBoxItemSelected)
            {
                // If DataContext is not a PreviewFloatingMenuViewModel, the cast yields null and
                // the ?. chain skips the command without error.
                var viewModel = DataContext as PreviewFloatingMenuViewModel;

                // 大きさ変更のコマンド
                viewModel?.SetImageSlotSizeCommand?.Execute(null);
            }
            // The flag is cleared whether or not a command ran, so the next opening starts with no
            // pending selection.
            isComboBoxItemSelected = false;
        }

        /// <summary>
        /// CombBoxが閉じた
        /// </summary>
        private void rotateComboBox_DropDownClosed(object sender, System.EventArgs e)
        {
            if (isComboBoxItemSelected)
            {
                var viewModel = DataContext as PreviewFloatingMenuViewModel;

                // 回転のコマンド
                viewModel?.RotateCommand?.Execute(null);
            }
            isComboBoxItemSelected = false;
        }
        #endregion Method


    }
}
