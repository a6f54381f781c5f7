/*
 * Exposes the print history window's model to the view: two lists (print histories and favorites),
 * their selection indexes and focus flags, the enabled states of the actions, and commands such as
 * apply, delete, correct and OK. Scalars and commands pass straight through to the model that
 * ModelAs returns, while lists and child windows cross between model and link objects through
 * LinkOf and ModelOf. List getters rebuild a fresh ObservableCollection on each read, so the view
 * sees the model's contents as of that read, and edits to the returned collection stay local.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrintHistoryWindowPresentationModel"/>).</summary>
    public partial class PrintHistoryWindowPresentationModelLink
    {
        private PrintHistoryWindowPresentationModel PrintHistoryWindowModel
        {
            get { return ModelAs<PrintHistoryWindowPresentationModel>(); }
        }

        public AddFavoriteSettingWindowPresentationModelLink AddFavoriteSettingWindow
        {
            // The getter wraps the model's child window in its link for the view, and the setter
            // unwraps a link back into its model, so view and model each hold their own type.
            get { return LinkOf<AddFavoriteSettingWindowPresentationModelLink>(PrintHistoryWindowModel.AddFavoriteSettingWindow); }
            set { PrintHistoryWindowModel.AddFavoriteSettingWindow = ModelOf<AddFavoriteSettingWindowPresentationModel>(value); }
        }

        public ObservableCollection<ItemContentPresentationModelLink> CurrentBasicSettingsItems
        {
            // Each model item is mapped to its link with LinkOf, and the results are copied into a
            // new collection; the color list below is built the same way.
            get { return new ObservableCollection<ItemContentPresentationModelLink>(PrintHistoryWindowModel.CurrentBasicSettingsItems.Select(LinkOf<ItemContentPresentationModelLink>)); }
        }

        public ObservableCollection<ItemContentPresentationModelLink> CurrentColorSettingsItems
        {
            get { return new ObservableCollection<ItemContentPresentationModelLink>(PrintHistoryWindowModel.CurrentColorSettingsItems.Select(LinkOf<ItemContentPresentationModelLink>)); }
        }

        public int CurrentFavoriteIndex
        {
            get { return PrintHistoryWindowModel.CurrentFavoriteIndex; }
            // The index goes to the model unchanged, and no bounds check happens here.
            set { PrintHistoryWindowModel.CurrentFavoriteIndex = value; }
        }

        public int CurrentPrintHistoryIndex
        {
            get { return PrintHistoryWindowModel.CurrentPrintHistoryIndex; }
            set { PrintHistoryWindowModel.CurrentPrintHistoryIndex = value; }
        }

        public ObservableCollection<FavoriteInfoPresentationModelLink> Favorites
        {
            get { return new ObservableCollection<FavoriteInfoPresentationModelLink>(PrintHistoryWindowModel.Favorites.Select(LinkOf<FavoriteInfoPresentationModelLink>)); }
            // A null collection from the view becomes an empty list rather than null. Otherwise
            // each link is unwrapped with ModelOf into a new list, so later changes to the view's
            // collection don't reach the model.
            set { PrintHistoryWindowModel.Favorites = value == null ? new List<FavoriteInfoPresentationModel>() : value.Select(ModelOf<FavoriteInfoPresentationModel>).ToList(); }
        }

        public bool IsAddFavoriteSettingsEnabled
        {
            get { return PrintHistoryWindowModel.IsAddFavoriteSettingsEnabled; }
        }

        public bool IsApplyEnabled
        {
            get { return PrintHistoryWindowModel.IsApplyEnabled; }
        }

        public bool IsFavoriteDeleteEnabled
        {
            get { return PrintHistoryWindowModel.IsFavoriteDeleteEnabled; }
        }

        public bool IsFavoriteFocused
        {
            get { return PrintHistoryWindowModel.IsFavoriteFocused; }
            set { PrintHistoryWindowModel.IsFavoriteFocused = value; }
        }

        public bool IsPrintHistoryDeleteEnabled
        {
            get { return PrintHistoryWindowModel.IsPrintHistoryDeleteEnabled; }
        }

        public bool IsPrintHistoryFocused
        {
            get { return PrintHistoryWindowModel.IsPrintHistoryFocused; }
            set { PrintHistoryWindowModel.IsPrintHistoryFocused = value; }
        }

        public ObservableCollection<PrintHistoryInfoPresentationModelLink> PrintHistories
        {
            get { return new ObservableCollection<PrintHistoryInfoPresentationModelLink>(PrintHistoryWindowModel.PrintHistories.Select(LinkOf<PrintHistoryInfoPresentationModelLink>)); }
            // The same null-to-empty rule as Favorites applies: setting null leaves the model with
            // an empty history list.
            set { PrintHistoryWindowModel.PrintHistories = value == null ? new List<PrintHistoryInfoPresentationModel>() : value.Select(ModelOf<PrintHistoryInfoPresentationModel>).ToList(); }
        }

        public void Apply()
        {
            PrintHistoryWindowModel.Apply();
        }

        public void DeletePrintHistory()
        {
            PrintHistoryWindowModel.DeletePrintHistory();
        }

        public void DeleteFavorite()
        {
            PrintHistoryWindowModel.DeleteFavorite();
        }

        public void Cancel()
        {
            PrintHistoryWindowModel.Cancel();
        }

        public void OK()
        {
            PrintHistoryWindowModel.OK();
        }

        public void CorrectFavorite()
        {
            PrintHistoryWindowModel.CorrectFavorite();
        }

        public void OpenAddFavoriteSettingWindow()
        {
            PrintHistoryWindowModel.OpenAddFavoriteSettingWindow();
        }
    }
}
