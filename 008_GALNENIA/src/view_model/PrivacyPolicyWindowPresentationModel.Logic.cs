namespace galnenia.view_model
{
    public partial class PrivacyPolicyWindowPresentationModel
    {
        private string text_;
        private string title_;

        public string Text
        {
            get { return text_; }
            set { Set(ref text_, value, textChangedCallback_); }
        }

        public string Title
        {
            get { return title_; }
            set { Set(ref title_, value, titleChangedCallback_); }
        }

        /// <summary>Closes the window through the main window that opened it.</summary>
        public void Cancel()
        {
            var parent = Parent as MainWindowPresentationModel;
            if (parent != null)
            {
                parent.ClosePrivacyPolicyWindow();
            }
        }

        /// <summary>Closes the window through the main window that opened it.</summary>
        public void Ok()
        {
            var parent = Parent as MainWindowPresentationModel;
            if (parent != null)
            {
                parent.ClosePrivacyPolicyWindow();
            }
        }
    }
}
