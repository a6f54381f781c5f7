using System;
using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The print history window works on its own copies of the favorites and the print history
    /// that the preferences keep; OK keeps them, Cancel drops them.
    /// </summary>
    public partial class PrintHistoryWindowPresentationModel
    {
        /// <summary>True when the favorites were chosen last, false for the print history.</summary>
        private bool isFavoriteChosen_;

        public PrintHistoryWindowPresentationModel()
        {
            currentFavoriteIndex_ = -1;
            currentPrintHistoryIndex_ = -1;
            favorites_ = FavoriteEntry.Load(FavoriteEntry.FavoritesKey)
                .Select(entry => Construct(FavoriteInfoPresentationModel.Of(entry))).ToList();
            printHistories_ = FavoriteEntry.Load(FavoriteEntry.PrintHistoryKey)
                .Select(entry => Construct(PrintHistoryInfoPresentationModel.Of(entry))).ToList();
        }

        /// <summary>The entry that Apply applies: the chosen favorite or print history, whichever list was chosen last.</summary>
        private FavoriteEntry ChosenEntry
        {
            get
            {
                if (isFavoriteChosen_)
                {
                    var favorite = ItemAt(favorites_, currentFavoriteIndex_);
                    return favorite == null ? null : favorite.Entry;
                }
                var history = ItemAt(printHistories_, currentPrintHistoryIndex_);
                return history == null ? null : history.Entry;
            }
        }

        /// <summary>Adds the favorite that the add window names, with the settings of its print; refused names get their message.</summary>
        internal void AddFavorite(AddFavoriteSettingWindowPresentationModel window)
        {
            var refusal = FavoriteEntry.Refusal(window.Name, favorites_.Select(f => f.Entry));
            if (refusal == null && favorites_.Count >= FavoriteEntry.MaxFavorites)
            {
                refusal = "IDS_MESSAGE_WARNING_FAVORITES_COUNT";
            }
            if (refusal != null)
            {
                FavoriteEntry.Warn(window, refusal);
                return;
            }
            var entry = window.Source.Clone();
            entry.Name = window.Name;
            entry.Comment = window.Comment;
            entry.Result = 0;
            Favorites = favorites_.Concat(new[] { Construct(FavoriteInfoPresentationModel.Of(entry)) }).ToList();
            CloseAddFavoriteSettingWindow();
        }

        private void CorrectFavorites()
        {
            foreach (var favorite in favorites_)
            {
                var entry = favorite.Entry;
                if (favorite.Name != entry.Name)
                {
                    var refusal = FavoriteEntry.Refusal(favorite.Name, favorites_.Where(f => f != favorite).Select(f => f.Entry));
                    if (refusal != null)
                    {
                        FavoriteEntry.Warn(this, refusal);
                        favorite.Name = entry.Name;
                        continue;
                    }
                }
                entry.Name = favorite.Name;
                entry.Comment = favorite.Comment;
            }
            UpdateSelection();
        }

        private void Keep()
        {
            FavoriteEntry.Save(FavoriteEntry.FavoritesKey, favorites_.Select(f => f.Entry).ToList());
            FavoriteEntry.Save(FavoriteEntry.PrintHistoryKey, printHistories_.Select(h => h.Entry).ToList());
            var owner = Parent as MainWindowPresentationModel;
            if (owner != null)
            {
                owner.ReloadFavorites();
                owner.ClosePrintHistoryWindow();
            }
        }

        /// <summary>A list (given index chosen) becomes the one that Apply takes, when it has a chosen item.</summary>
        private void Choose(bool favorite)
        {
            if ((favorite ? currentFavoriteIndex_ : currentPrintHistoryIndex_) >= 0)
            {
                isFavoriteChosen_ = favorite;
            }
            UpdateSelection();
        }

        /// <summary>The enable flags and the details follow the chosen items.</summary>
        private void UpdateSelection()
        {
            var entry = ChosenEntry;
            IsApplyEnabled = entry != null;
            IsFavoriteDeleteEnabled = ItemAt(favorites_, currentFavoriteIndex_) != null;
            IsPrintHistoryDeleteEnabled = ItemAt(printHistories_, currentPrintHistoryIndex_) != null;
            IsAddFavoriteSettingsEnabled = IsPrintHistoryDeleteEnabled;
            CurrentBasicSettingsItems = Details(currentBasicSettingsItems_, entry, MainWindowPresentationModel.BasicSettings, MainWindowPresentationModel.BasicCaptions, "");
            CurrentColorSettingsItems = Details(currentColorSettingsItems_, entry, MainWindowPresentationModel.ColorParameters, MainWindowPresentationModel.ColorCaptions, "Color.");
        }

        /// <summary>
        /// The items that show an entry's settings under their captions, in place of the old ones;
        /// a paper size kept as its TELLARIO key shows its name, as the print settings area shows it.
        /// </summary>
        private List<ItemContentPresentationModel> Details(List<ItemContentPresentationModel> old, FavoriteEntry entry, string[] names, string[] captions, string prefix)
        {
            foreach (var item in old)
            {
                item.Destruct();
            }
            var items = new List<ItemContentPresentationModel>();
            for (int i = 0; entry != null && i < captions.Length; i++)
            {
                string value;
                if (entry.Settings.TryGetValue(prefix + names[i], out value))
                {
                    var item = Construct(new ItemContentPresentationModel());
                    item.Item = Services.GetString(captions[i]);
                    item.Content = names[i] == "PaperSize" && value.StartsWith(PaperSizeTable.KeyPrefix, StringComparison.Ordinal) ? Services.GetString(value) : value;
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>The list without the item at <paramref name="index"/>, which ends.</summary>
        private static List<T> Without<T>(List<T> items, int index) where T : ObjectPresentationModel
        {
            var item = ItemAt(items, index);
            if (item == null)
            {
                return items;
            }
            item.Destruct();
            return items.Where(i => i != item).ToList();
        }

        private static T ItemAt<T>(List<T> items, int index) where T : class
        {
            return index >= 0 && index < items.Count ? items[index] : null;
        }
    }
}
