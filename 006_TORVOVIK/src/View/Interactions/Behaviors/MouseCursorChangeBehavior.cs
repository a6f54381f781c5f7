/*
 * Sets the application-wide mouse cursor override from an integer code. A change to CursorType
 * maps the code through GetCursor and assigns the result to Mouse.OverrideCursor, and detaching
 * clears the override. Codes 1 and 8 use built-in cursors, codes 2 to 7 load .cur files packed as
 * resources in the TORVOVIK assembly, and any other code yields null, which removes the override.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// Mouse Cursor Change Behavior
    /// </summary>
    internal class MouseCursorChangeBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// Load Cursor Type
        /// </summary>
        public static readonly DependencyProperty CursorTypeProperty =
            DependencyProperty.Register(
                "CursorType",
                typeof(int),
                typeof(MouseCursorChangeBehavior),
                new PropertyMetadata(0));

        /// <summary>
        /// Mouse Cursor Type
        /// </summary>
        public int CursorType
        {
            get { return (int)this.GetValue(CursorTypeProperty); }
            set { this.SetValue(CursorTypeProperty, value); }
        }

        // メソッド
        private static System.Windows.Input.Cursor LoadCursor(string name)
        {
            // Builds a pack URI under Resources/Images/Cursors in the TORVOVIK component; for
            // example "p_cursor_hand.cur" becomes .../Resources/Images/Cursors/p_cursor_hand.cur.
            Uri uri = new Uri(
                String.Format(
                    "pack://application:,,,/TORVOVIK;component/Resources/Images/Cursors/{0}",
                    name));

            // The stream is disposed when the block ends, after the Cursor has been constructed
            // from it.
            using (System.IO.Stream stream = Application.GetResourceStream(uri).Stream)
            {
                return new System.Windows.Input.Cursor(stream);
            }

        }


        /// <summary>
        /// マウスカーソルを変更する
        /// </summary>
        private void UpdateCursor()
        {
            // Mouse.OverrideCursor affects the whole application, not just the associated element,
            // and stays in force until it is set again or cleared on detach.
            Mouse.OverrideCursor = GetCursor(this.CursorType);
        }

        /// <summary>
        /// 指定されたカーソルタイプに対応したカーソルを取得する
        /// </summary>
        /// <param name="cursorType">カーソルタイプ</param>
        /// <returns>カーソル</returns>
        private static System.Windows.Input.Cursor GetCursor(int cursorType)
        {
            System.Windows.Input.Cursor cursor = null;

            // Nothing is cached: codes 2 to 7 load a new Cursor from its resource on each change.
            // Code 0, the default, and codes outside 1 to 8 fall through to null.
            switch (cursorType)
            {
                case 1:
                    cursor = System.Windows.Input.Cursors.Arrow;
                    break;
                case 2:
                    cursor = LoadCursor("p_cursor_sizeAll.cur");
                    break;
                case 3:
                    cursor = LoadCursor("p_cursor_sizeNESW.cur");
                    break;
                case 4:
                    cursor = LoadCursor("p_cursor_sizeNS_N.cur");
                    break;
                case 5:
                    cursor = LoadCursor("p_cursor_sizeNWSE.cur");
                    break;
                case 6:
                    cursor = LoadCursor("p_cursor_sizeWE_N.cur");
                    break;
                case 7:
                    cursor = LoadCursor("p_cursor_hand.cur");
                    break;
                case 8:
                    cursor = System.Windows.Input.Cursors.Wait;
                    break;
                default:
                    break;
            }

            return cursor;
        }

        /// <summary>
        /// Called when [attached].
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
        }

        /// <summary>
        /// Called when [detaching].
        /// </summary>
        protected override void OnDetaching()
        {
            // Clears the global override so the cursor chosen by this behaviour does not outlive
            // it.
            Mouse.OverrideCursor = null;

            base.OnDetaching();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // The default 0 never raises a change, so no override is applied until CursorType is
            // given another value.
            if (e.Property.Equals(CursorTypeProperty))
            {
                UpdateCursor();
            }
        }
    }
}
