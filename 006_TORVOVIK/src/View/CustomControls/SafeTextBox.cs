/*
 * A TextBox that refuses a paste whose Unicode text contains an unpaired UTF-16 surrogate, as
 * detected by the public static ContainsInvalidSurrogateChar. Typed input is not checked.
 * NumericTextBox inherits the paste handler.
 */
namespace TORVOVIK.View.CustomControls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Data is input through an encapsulated text input control to avoid unsafe input characters
    ///
    /// </summary>
    public class SafeTextBox : TextBox
    {
        public SafeTextBox()
        {
            // Registered per instance in the constructor, so every SafeTextBox and subclass checks
            // pasted data before it is inserted.
            DataObject.AddPastingHandler(this, OnPaste);
        }

        #region Private Event

        /// <summary>
        /// paste event
        /// </summary>
        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            // Any exception while reading the pasted data is swallowed, and the paste then goes
            // ahead unchecked.
            try
            {
                // The true argument lets data that can be converted to text count as text; the
                // string itself is then read in the UnicodeText format.
                var isText = e.SourceDataObject.GetDataPresent(DataFormats.Text, true);
                var text = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;
                if (isText && text != null && ContainsInvalidSurrogateChar(text))
                {
                    e.Handled = true;
                    // Cancelling the command drops the whole paste, so no part of the text is
                    // inserted.
                    e.CancelCommand();
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Check whether the text contains an unpaired surrogate char
        /// </summary>
        public static bool ContainsInvalidSurrogateChar(string text)
        {
            bool isValidSurrogateChar = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (char.IsHighSurrogate(c))
                {
                    // A high surrogate is valid only when a low surrogate follows it; the extra
                    // i++ then skips the pair as one character. A high surrogate at the end, or a
                    // low surrogate without a high one before it, ends the scan with true.
                    if (i != text.Length - 1 && char.IsLowSurrogate(text[i + 1]))
                    {
                        i++;
                        continue;
                    }
                    else
                    {
                        isValidSurrogateChar = true;
                        break;
                    }
                }
                else if (char.IsLowSurrogate(c))
                {
                    isValidSurrogateChar = true;
                    break;
                }
            }
            // An empty string, or one with only well-formed pairs, returns false.
            return isValidSurrogateChar;
        }
        #endregion
    }
}
