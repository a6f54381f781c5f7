/*
 * Runs a command when a chosen key is pressed in a WindowBase. The window's PreviewKeyDown is
 * hooked on attach and unhooked on detach. A key matching DownKey, with the required modifier
 * state, marks the event handled and executes PreviewKeyDownCommand with the window as its
 * parameter.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using TORVOVIK.View.Windows;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// プレビューキーダウン時に関連付けられたコマンドを実行する
    /// </summary>
    internal class PreviewKeyDownWindowBehavior : Behavior<WindowBase>
    {
        /// <summary>
        /// 押されたキーが格納されている
        /// </summary>
        public static readonly DependencyProperty DownKeyProperty =
            DependencyProperty.Register(
                "DownKey",
                typeof(Key),
                typeof(PreviewKeyDownWindowBehavior),
                new PropertyMetadata(Key.None));

        /// <summary>
        /// PreviewKeyDown時に実行されるコマンド
        /// </summary>
        public static readonly DependencyProperty PreviewKeyDownCommandProperty =
            DependencyProperty.Register(
                "PreviewKeyDownCommand",
                typeof(ICommand),
                typeof(PreviewKeyDownWindowBehavior));

        /// <summary>
        /// 修飾子のキーが格納されている
        /// </summary>
        public static readonly DependencyProperty ModifierKeysProperty =
            DependencyProperty.Register(
                "ModifierKeys",
                typeof(ModifierKeys),
                typeof(PreviewKeyDownWindowBehavior),
                new PropertyMetadata(ModifierKeys.None));

        /// <summary>
        /// 押されたキーを取得
        /// </summary>
        public Key DownKey
        {
            get { return (Key)this.GetValue(DownKeyProperty); }
            set { this.SetValue(DownKeyProperty, value); }
        }

        /// <summary>
        /// PreviewKeyDown時に実行されるコマンドを取得
        /// </summary>
        public ICommand PreviewKeyDownCommand
        {
            get { return (ICommand)this.GetValue(PreviewKeyDownCommandProperty); }
            set { this.SetValue(PreviewKeyDownCommandProperty, value); }
        }

        /// <summary>
        /// 修飾子のキーを取得
        /// </summary>
        public ModifierKeys ModifierKeys
        {
            get { return (ModifierKeys)this.GetValue(ModifierKeysProperty); }
            set { this.SetValue(ModifierKeysProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            // PreviewKeyDown tunnels down from the window, so the window sees the key before the
            // focused control does.
            this.AssociatedObject.PreviewKeyDown += OnPreviewKeyDown;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            this.AssociatedObject.PreviewKeyDown -= OnPreviewKeyDown;
        }

        protected void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Without a command the key is left untouched; CanExecute is never consulted before
            // Execute below.
            if (this.PreviewKeyDownCommand == null || e.Key != this.DownKey)
            {
                return;
            }

            // 修飾子キーが指定されていない場合
            // もしくは
            // 現在押されている修飾子キーと同じ場合
            if (this.ModifierKeys == ModifierKeys.None || this.ModifierKeys == Keyboard.Modifiers)
            {
                // ModifierKeys None accepts any modifier state, so DownKey S fires for both S and
                // Ctrl+S. Any other setting must equal Keyboard.Modifiers exactly, so Control does
                // not match Ctrl+Shift+S.
                e.Handled = true;

                // The event is already marked handled, so the focused control does not also
                // process the key.
                this.PreviewKeyDownCommand.Execute(sender);
            }
        }
    }
}
