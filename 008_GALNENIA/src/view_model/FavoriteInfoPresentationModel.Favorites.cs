namespace galnenia.view_model
{
    public partial class FavoriteInfoPresentationModel
    {
        /// <summary>The favorite that the model shows.</summary>
        internal FavoriteEntry Entry { get; private set; }

        /// <summary>A model that shows <paramref name="entry"/> (its owner constructs it).</summary>
        internal static FavoriteInfoPresentationModel Of(FavoriteEntry entry)
        {
            var model = new FavoriteInfoPresentationModel
            {
                Entry = entry,
                Name = entry.Name,
                Comment = entry.Comment,
                ImageFileName = entry.ImageFileName,
                IsEnabled = true,
            };
            model.PrintTime.DateTime = entry.DisplayTime;
            return model;
        }
    }
}
