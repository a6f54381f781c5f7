namespace galnenia.view_model
{
    public partial class PrivacyPolicyWindowPresentationModel
    {
        /// <summary>The window shows the privacy policy under its menu item's caption.</summary>
        public PrivacyPolicyWindowPresentationModel()
        {
            title_ = Services.GetString("IDS_MAIN_MENU_PRIVACYPOLICY");
            text_ = Services.GetString("IDS_PRIVACYPOLICY_MESSAGE");
        }
    }
}
