namespace galnenia.view_model
{
    public partial class OtherSettingsWindowPresentationModel
    {
        /// <summary>
        /// Keeps the other settings, the configuration and the layout settings, and lets them take
        /// effect: the UI language and the unit reach the environment, the paper information is read
        /// again (the margin level), and the preview is drawn anew with them.
        /// </summary>
        private void Keep()
        {
            otherSettingsInfo_.Save();
            configurationInfo_.Save();
            layoutSettingsInfo_.Save();
            var owner = MainWindowPresentationModel.Of(this);
            if (owner == null)
            {
                return;
            }
            var application = owner.Parent as ApplicationPresentationModel;
            if (application != null)
            {
                var language = otherSettingsInfo_.CurrentLanguageIndex;
                if (application.Environment.CurrentLanguageType != language + 1)
                {
                    application.Environment.SetLanguage(language);
                }
                application.Environment.CurrentUnitType = configurationInfo_.UseInch ? EnvironmentPresentationModel.UnitInch : EnvironmentPresentationModel.UnitMillimeter;
            }
            owner.UpdatePaperInfo();
            owner.Document.NotifyChanged();
        }
    }
}
