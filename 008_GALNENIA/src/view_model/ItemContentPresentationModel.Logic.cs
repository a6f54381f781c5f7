/*
 * Keeps two strings, Content and Item, each set through the inherited Set with its own static
 * changed-callback slot.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class ItemContentPresentationModel
    {
        private string content_;
        private string item_;

        public string Content
        {
            get { return content_; }
            set { Set(ref content_, value, contentChangedCallback_); }
        }

        public string Item
        {
            get { return item_; }
            set { Set(ref item_, value, itemChangedCallback_); }
        }
    }
}
