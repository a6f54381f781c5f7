/*
 * Limits a TextBox's text by its UTF-8 byte count rather than its character count, through
 * TextBoxBehavior's OnCheckText hook.
 */
using System.Text;
using System.Windows;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// TextBox 控件的交互行为
    /// </summary>
    public class UTF8TextBoxBehavior : TextBoxBehavior
    {
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(UTF8TextBoxBehavior));

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        private Encoding _encoding = new UTF8Encoding(false);

        protected override bool OnCheckText(string text)
        {
            // MaxLength 0, the default, means no limit. Otherwise bytes are counted: with
            // MaxLength 5, "abcé" is 5 bytes and passes, while "ab中文" is 8 bytes and fails.
            if (MaxLength == 0)
                return true;
            return _encoding.GetByteCount(text) <= MaxLength;
        }
    }
}
