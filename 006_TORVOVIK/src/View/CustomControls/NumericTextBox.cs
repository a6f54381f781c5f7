/*
 * A SafeTextBox that strips every character other than the ASCII digits 0 to 9 after each text
 * change, and mirrors keyboard focus into the bindable IsFocus flag, which OnGotFocus sets and
 * OnLostFocus clears.
 */
namespace TORVOVIK.View.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Text.RegularExpressions;

    /// <summary>
    /// NumericTextBox
    /// </summary>
    public class NumericTextBox : SafeTextBox
    {
        public NumericTextBox()
        {
        }
        /// <summary>
        /// Defaults to false, so a box that never received focus reports no focus.
        /// </summary>
        public static readonly DependencyProperty IsFocusProperty =
            DependencyProperty.Register("IsFocus", typeof(bool), typeof(NumericTextBox), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Whether to focus on
        /// </summary>
        public bool IsFocus
        {
            get { return (bool)GetValue(IsFocusProperty); }
            set { SetValue(IsFocusProperty, value); }
        }
        /// <summary>
        /// Filter out non-integer characters
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            TextBox textbox = e.Source as TextBox;
            if (textbox != null)
            {
                // Example: "-12.5a" becomes "125", so signs and decimal points are removed as
                // well. Assigning Text raises TextChanged again; on that pass the text holds only
                // digits and is left as it is.
                textbox.Text = Regex.Replace(textbox.Text, "[^0-9]", string.Empty);
            }
        }

        /// <summary>
        /// Focus setting flag
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            IsFocus = true;
        }

        /// <summary>
        /// Losing focus setting flag
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            IsFocus = false;
        }
    }
}
