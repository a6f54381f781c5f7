using GALNENIA.Utility;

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

        /// <summary>Marks the privacy policy as seen and closes the window through the main window that opened it.</summary>
        public void Ok()
        {
            PreferencesUtils.SetValue(MainWindowPresentationModel.PrivacyPolicyShownKey, true);
            var parent = Parent as MainWindowPresentationModel;
            if (parent != null)
            {
                parent.ClosePrivacyPolicyWindow();
            }
        }
    }
}
