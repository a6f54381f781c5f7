namespace galnenia.view_model
{
    public partial class AddFavoriteSettingWindowPresentationModel
    {
        /// <summary>The print history entry whose settings the favorite takes.</summary>
        internal FavoriteEntry Source { get; private set; }

        /// <summary>A window that adds <paramref name="source"/> as a favorite, its name proposed (its owner constructs it).</summary>
        internal static AddFavoriteSettingWindowPresentationModel For(FavoriteEntry source)
        {
            var window = new AddFavoriteSettingWindowPresentationModel
            {
                Source = source,
                Name = source.Name,
                ImageFileName = source.ImageFileName,
                MaxLengthOfName = FavoriteEntry.MaxLengthOfName,
                MaxLengthOfComment = FavoriteEntry.MaxLengthOfComment,
            };
            window.PrintTime.DateTime = source.DisplayTime;
            return window;
        }
    }
}
