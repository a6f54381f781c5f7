namespace galnenia.view_model
{
    public partial class PrintHistoryInfoPresentationModel
    {
        /// <summary>The print history entry that the model shows.</summary>
        internal FavoriteEntry Entry { get; private set; }

        /// <summary>A model that shows <paramref name="entry"/> (its owner constructs it).</summary>
        internal static PrintHistoryInfoPresentationModel Of(FavoriteEntry entry)
        {
            var model = new PrintHistoryInfoPresentationModel
            {
                Entry = entry,
                Name = entry.Name,
                ImageFileName = entry.ImageFileName,
                Result = entry.Result,
            };
            model.PrintTime.DateTime = entry.DisplayTime;
            return model;
        }
    }
}
