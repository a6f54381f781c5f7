using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PrintHistoryWindowPresentationModel
    {
        private AddFavoriteSettingWindowPresentationModel addFavoriteSettingWindow_;
        private List<ItemContentPresentationModel> currentBasicSettingsItems_ = new List<ItemContentPresentationModel>();
        private List<ItemContentPresentationModel> currentColorSettingsItems_ = new List<ItemContentPresentationModel>();
        private int currentFavoriteIndex_;
        private int currentPrintHistoryIndex_;
        private List<FavoriteInfoPresentationModel> favorites_ = new List<FavoriteInfoPresentationModel>();
        private bool isAddFavoriteSettingsEnabled_;
        private bool isApplyEnabled_;
        private bool isFavoriteDeleteEnabled_;
        private bool isFavoriteFocused_;
        private bool isPrintHistoryDeleteEnabled_;
        private bool isPrintHistoryFocused_;
        private List<PrintHistoryInfoPresentationModel> printHistories_ = new List<PrintHistoryInfoPresentationModel>();

        public AddFavoriteSettingWindowPresentationModel AddFavoriteSettingWindow
        {
            get { return addFavoriteSettingWindow_; }
            set { Set(ref addFavoriteSettingWindow_, value, addFavoriteSettingWindowChangedCallback_); }
        }

        public List<ItemContentPresentationModel> CurrentBasicSettingsItems
        {
            get { return currentBasicSettingsItems_; }
            set { Set(ref currentBasicSettingsItems_, value, currentBasicSettingsItemsChangedCallback_); }
        }

        public List<ItemContentPresentationModel> CurrentColorSettingsItems
        {
            get { return currentColorSettingsItems_; }
            set { Set(ref currentColorSettingsItems_, value, currentColorSettingsItemsChangedCallback_); }
        }

        public int CurrentFavoriteIndex
        {
            get { return currentFavoriteIndex_; }
            set
            {
                Set(ref currentFavoriteIndex_, value, currentFavoriteIndexChangedCallback_);
                Choose(true);
            }
        }

        public int CurrentPrintHistoryIndex
        {
            get { return currentPrintHistoryIndex_; }
            set
            {
                Set(ref currentPrintHistoryIndex_, value, currentPrintHistoryIndexChangedCallback_);
                Choose(false);
            }
        }

        public List<FavoriteInfoPresentationModel> Favorites
        {
            get { return favorites_; }
            set { Set(ref favorites_, value, favoritesChangedCallback_); }
        }

        public bool IsAddFavoriteSettingsEnabled
        {
            get { return isAddFavoriteSettingsEnabled_; }
            set { Set(ref isAddFavoriteSettingsEnabled_, value, isAddFavoriteSettingsEnabledChangedCallback_); }
        }

        public bool IsApplyEnabled
        {
            get { return isApplyEnabled_; }
            set { Set(ref isApplyEnabled_, value, isApplyEnabledChangedCallback_); }
        }

        public bool IsFavoriteDeleteEnabled
        {
            get { return isFavoriteDeleteEnabled_; }
            set { Set(ref isFavoriteDeleteEnabled_, value, isFavoriteDeleteEnabledChangedCallback_); }
        }

        public bool IsFavoriteFocused
        {
            get { return isFavoriteFocused_; }
            set
            {
                if (Set(ref isFavoriteFocused_, value, isFavoriteFocusedChangedCallback_) && value)
                {
                    Choose(true);
                }
            }
        }

        public bool IsPrintHistoryDeleteEnabled
        {
            get { return isPrintHistoryDeleteEnabled_; }
            set { Set(ref isPrintHistoryDeleteEnabled_, value, isPrintHistoryDeleteEnabledChangedCallback_); }
        }

        public bool IsPrintHistoryFocused
        {
            get { return isPrintHistoryFocused_; }
            set
            {
                if (Set(ref isPrintHistoryFocused_, value, isPrintHistoryFocusedChangedCallback_) && value)
                {
                    Choose(false);
                }
            }
        }

        public List<PrintHistoryInfoPresentationModel> PrintHistories
        {
            get { return printHistories_; }
            set { Set(ref printHistories_, value, printHistoriesChangedCallback_); }
        }

        /// <summary>Applies the settings of the chosen print history or favorite (the list chosen last) to the main window's areas.</summary>
        public void Apply()
        {
            var entry = ChosenEntry;
            var owner = MainWindowPresentationModel.Of(this);
            if (entry != null && owner != null)
            {
                owner.ApplySettings(entry);
            }
        }

        /// <summary>Deletes the chosen print history from the window's list (kept by OK).</summary>
        public void DeletePrintHistory()
        {
            PrintHistories = Without(printHistories_, currentPrintHistoryIndex_);
            CurrentPrintHistoryIndex = -1;
        }

        /// <summary>Deletes the chosen favorite from the window's list (kept by OK).</summary>
        public void DeleteFavorite()
        {
            Favorites = Without(favorites_, currentFavoriteIndex_);
            CurrentFavoriteIndex = -1;
        }

        /// <summary>Closes the window through the main window that opened it.</summary>
        public void Cancel()
        {
            var parent = Parent as MainWindowPresentationModel;
            if (parent != null)
            {
                parent.ClosePrintHistoryWindow();
            }
        }

        /// <summary>Keeps the changes to the favorites and the print history and closes the window through the main window.</summary>
        public void OK()
        {
            Keep();
        }

        /// <summary>
        /// Takes up the names, comments and order of the favorites as the view left them; a name
        /// that is empty, too long or used twice is refused with its message and put back.
        /// </summary>
        public void CorrectFavorite()
        {
            CorrectFavorites();
        }

        /// <summary>Makes the AddFavoriteSettingWindow's model for the chosen print history; it is announced through its Constructed callback and AddFavoriteSettingWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenAddFavoriteSettingWindow()
        {
            var history = ItemAt(printHistories_, currentPrintHistoryIndex_);
            if (history != null && (addFavoriteSettingWindow_ == null || addFavoriteSettingWindow_.IsClosed))
            {
                AddFavoriteSettingWindow = Construct(AddFavoriteSettingWindowPresentationModel.For(history.Entry));
            }
        }

        /// <summary>Ends the AddFavoriteSettingWindow's model (its Destructing callback fires) and clears AddFavoriteSettingWindow.</summary>
        public void CloseAddFavoriteSettingWindow()
        {
            var window = addFavoriteSettingWindow_;
            if (window != null)
            {
                window.Destruct();
                AddFavoriteSettingWindow = null;
            }
        }
    }
}
