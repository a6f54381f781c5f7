namespace galnenia.view_model
{
    public partial class FavoriteRegisterWindowPresentationModel
    {
        public FavoriteRegisterWindowPresentationModel()
        {
            maxLengthOfName_ = FavoriteEntry.MaxLengthOfName;
        }

        /// <summary>Registers the current settings under the name; a refused name gets its message and the window stays open.</summary>
        private void Register()
        {
            var owner = Parent as MainWindowPresentationModel;
            if (owner == null)
            {
                return;
            }
            var refusal = owner.RegisterFavorite(name_);
            if (refusal != null)
            {
                FavoriteEntry.Warn(this, refusal);
                return;
            }
            IsOK = true;
            owner.CloseFavoriteRegisterWindow();
        }
    }
}
