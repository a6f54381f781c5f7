/*
 * Holds a length as text. Each new text goes to Set with the text change slot.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class Length100mmPresentationModel
    {
        private string text_;

        public string Text
        {
            get { return text_; }
            set { Set(ref text_, value, textChangedCallback_); }
        }
    }
}
