/*
 * Dialog window that swaps the standard caption for a CustomTitleBar and sizes itself from its
 * content. The constructor binds the close, maximize and minimize commands to window-state changes
 * and subscribes to PreviewSizeAndPositionLoad. OnSourceInitialized hooks the title bar once the
 * window handle exists. On the load event, the first UserControl is measured at its minimum size
 * to fix the window's own minimum; the child is then restored, and sizing switches to manual when
 * resizing is allowed. Closing and Dispose each detach the load handler.
 */
using System;
using System.Windows;
using System.CodeDom.Compiler;
using System.Windows.Input;
using TORVOVIK.Model;
using TORVOVIK.View.CustomControls.CustomTitle;
using TORVOVIK.Utility;

namespace TORVOVIK.View.Windows.Dialog
{
    /// <summary>
    /// SubDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class SubDialog : WindowBase, ICustomTitleWindow
    {
        internal CustomTitleBar customTitleBar;
        #region constructor

        public SubDialog(string frameAutoSaveName) : base(frameAutoSaveName) {
            InitializeComponent();
            this.PreviewSizeAndPositionLoad += OnPreviewSizeAndPositionLoad;

            // ウィンドウが開いた時
            customTitleBar = new CustomTitleBar();
            // The bindings are registered on the window itself, so title-bar commands routed to
            // this window reach these handlers.
            BindingCommandsForCustomTitleBar();
        }
        #endregion

        #region Method
        /// <summary>
        /// OnDataContextChanged
        /// </summary>
        protected override void OnDataContextChanged()
        {
        }

        /// <summary>
        /// OnSourceInitialized
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call runs first, and the hook is added here because the window handle
            // exists only from this point.
            base.OnSourceInitialized(e);

            // CustomTitleBar初期化
            customTitleBar.AddHook(this, ShowCaptionButton);
            // Caption buttons are removed only when ShowCaptionButton is false.
            if (!ShowCaptionButton) customTitleBar.DeleteCaptionButton(this);

            // ボタンを押せなくするタイプ
            TitleBarButtonEnabled(DisabledTitleBarButtonType);

        }

        /// <summary>
        /// Window_Closed
        /// </summary>
        private void Window_Closed(object sender, EventArgs e) {

            customTitleBar.RemoveWindow(this);
            this.PreviewSizeAndPositionLoad -= OnPreviewSizeAndPositionLoad;
        }
        #endregion

        #region customTitleBar_Method
        public void CloseCustomWindow(object source, ExecutedRoutedEventArgs e) {
            this.Close();
        }

        public void SizeStateChangedCustomWindow(object source, ExecutedRoutedEventArgs e) {

            // Maximized goes to Normal; any other state, Minimized included, goes to Maximized.
            if (this.WindowState == WindowState.Maximized) {
                this.WindowState = WindowState.Normal;
            } else {
                this.WindowState = WindowState.Maximized;
            }
        }

        public void MinimizeCustomWindow(object source, ExecutedRoutedEventArgs e) {
            this.WindowState = WindowState.Minimized;
        }

        #endregion customTitleBar_Method


        #region customTitleBar_Private
        private void AddCommandBinding(ICommand command, ExecutedRoutedEventHandler execHandler, CanExecuteRoutedEventHandler canHandler = null) {
            this.CommandBindings.Add(new CommandBinding(command, execHandler, canHandler));
        }
        /// <summary>
        /// Binding
        /// </summary>
        private void BindingCommandsForCustomTitleBar() {

            AddCommandBinding(ApplicationCommands.Close, this.CloseCustomWindow);
            AddCommandBinding(WindowCommands.MaximizeCommand, this.SizeStateChangedCustomWindow);
            AddCommandBinding(WindowCommands.MinimizeCommand, this.MinimizeCustomWindow);
        }

        private void TitleBarButtonEnabled(DisabledTitleBarButtoneType type) {
            // Only MINIMUM disables a button; every other value leaves all buttons enabled.
            switch (type) {
                case DisabledTitleBarButtoneType.MINIMUM:
                    customTitleBar.DisabledMinimizeButton(this);
                    break;

                default:
                    break;
            }
        }

        #endregion customTitleBar_Private

        // AutofitAttachedProperty でウィンドウの幅を調整した上でサイズをカスタム変更可能かどうか判定できるようにしたくて実装
        private void OnPreviewSizeAndPositionLoad(object sender, EventArgs e) {
            // WidthAndHeight makes the window follow the child's size during the measuring steps
            // below.
            this.SizeToContent = SizeToContent.WidthAndHeight;

            var child = ViewUtility.FindVisualChild<System.Windows.Controls.UserControl>(this);

            if(child == null)
                return;

            double oldMinWidth = child.MinWidth;
            double oldMinHeight = child.MinHeight;
            double oldWidth = child.Width;
            double oldHeight = child.Height;

            // A minimum of 0 means none is set, and that dimension keeps its current size. For
            // example, with MinWidth 300 and Width 500, the child is laid out 300 wide, the
            // window's width at that moment becomes its MinWidth, and the child then goes back to
            // 500.
            if (oldMinWidth != 0) 
                child.Width = oldMinWidth;
            if (oldMinHeight != 0)
                child.Height = oldMinHeight;
            child.UpdateLayout();

            // The window is read while the child sits at its minimum, so the window can never be
            // resized smaller than its content allows.
            this.MinWidth = this.Width;
            this.MinHeight = this.Height;

            // Restoring the saved values puts back NaN where the child had no explicit size.
            child.Width = oldWidth;
            child.Height = oldHeight;
            child.UpdateLayout();

            // リサイズ可能と判断したか
            if (this.ResizeMode != ResizeMode.NoResize)
                this.SizeToContent = SizeToContent.Manual;

            // 上の子要素に設定された大きさを解除
            child.ClearValue(FrameworkElement.HeightProperty);
            // ClearValue drops the local sizes, so the child takes its size from its style or
            // layout again and can follow the window.
            child.ClearValue(FrameworkElement.WidthProperty);
            child.UpdateLayout();
        }


        #region Dispose

		private bool _disposed;

		protected override void Dispose(bool disposing)
		{
			// The _disposed guard makes repeated calls detach the handler only once, while
			// base.Dispose is still called every time.
			if (!_disposed)
			{
				if (disposing)
				{
					this.PreviewSizeAndPositionLoad -= OnPreviewSizeAndPositionLoad;
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		#endregion Dispose
    }
}
