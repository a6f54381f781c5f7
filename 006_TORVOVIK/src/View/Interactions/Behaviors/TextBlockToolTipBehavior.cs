/*
 * Shows a TextBlock's full text as its tooltip only when the text is wider than the space the
 * block is given, checking again on every size change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// TextBlock 控件交互通用行为
    /// </summary>
    internal class TextBlockToolTipBehavior : Behavior<TextBlock>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.SizeChanged += SizeChanged;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.SizeChanged -= SizeChanged;

            base.OnDetaching();
        }

        private void SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (sender is not TextBlock textBlock)
            {
                return;
            }

            // Measures the text as one unwrapped line using the block's font settings and DPI
            // scale. Example: text measuring 180 wide in a 120-wide block gets a tooltip, while in
            // a 200-wide block the tooltip is cleared to null. A text change that leaves the size
            // unchanged is not rechecked.
            FormattedText formattedText = new(textBlock.Text, System.Globalization.CultureInfo.CurrentCulture,
                                                FlowDirection.LeftToRight,
                                                new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch),
                                                textBlock.FontSize, textBlock.Foreground,
                                                VisualTreeHelper.GetDpi(AssociatedObject).DpiScaleX);

            if (textBlock.ActualWidth < formattedText.Width)
            {
                textBlock.ToolTip = textBlock.Text;
            }
            else
            {
                textBlock.ToolTip = null;
            }
        }
    }
}
