/*
 * Keeps the native callback pointers for the print history window's model in static IntPtr fields,
 * so one pointer per event serves every instance of the class. Each set_..._delegate method of
 * PrintHistoryWindowPresentationModelBase_t casts the void* it receives to IntPtr and stores it in
 * one field, replacing whatever was there before. The WindowPresentationModel base reads the
 * constructed and destructing pointers through the ConstructedSlot and DestructingSlot overrides.
 * Those getters return whatever the field holds when they are read, so a pointer installed later
 * is seen only by later reads.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PrintHistoryWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrintHistoryWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Static, so one install affects every instance at once. A slot that was never set holds
        /// IntPtr.Zero, the default for a static IntPtr field.
        /// </summary>
        internal static IntPtr addFavoriteSettingWindowChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentBasicSettingsItemsChangedCallback_;
        internal static IntPtr currentColorSettingsItemsChangedCallback_;
        internal static IntPtr currentFavoriteIndexChangedCallback_;
        internal static IntPtr currentPrintHistoryIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr favoritesChangedCallback_;
        internal static IntPtr isAddFavoriteSettingsEnabledChangedCallback_;
        internal static IntPtr isApplyEnabledChangedCallback_;
        internal static IntPtr isFavoriteDeleteEnabledChangedCallback_;
        internal static IntPtr isFavoriteFocusedChangedCallback_;
        internal static IntPtr isPrintHistoryDeleteEnabledChangedCallback_;
        internal static IntPtr isPrintHistoryFocusedChangedCallback_;
        internal static IntPtr printHistoriesChangedCallback_;

        /// <summary>
        /// Read by the WindowPresentationModel base. It returns the field's value at the moment of
        /// reading, not a value captured when the instance was built.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Works like ConstructedSlot, but for the destructing callback.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace galnenia.view_model
{
    internal static partial class PrintHistoryWindowPresentationModelBase_t
    {
        /// <summary>
        /// Each setter below does only a cast and a store. A null pointer sets the slot to
        /// IntPtr.Zero, and calling a setter again overwrites the previous pointer with no other
        /// effect.
        /// </summary>
        internal static unsafe void set_add_favorite_setting_window_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.addFavoriteSettingWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The pointer stored here is the one that ConstructedSlot returns.
        /// </summary>
        internal static unsafe void set_constructed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_current_basic_settings_items_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.currentBasicSettingsItemsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_current_color_settings_items_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.currentColorSettingsItemsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_current_favorite_index_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.currentFavoriteIndexChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_current_print_history_index_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.currentPrintHistoryIndexChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The pointer stored here is the one that DestructingSlot returns.
        /// </summary>
        internal static unsafe void set_destructing_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_favorites_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.favoritesChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_add_favorite_settings_enabled_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.isAddFavoriteSettingsEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_apply_enabled_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.isApplyEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_favorite_delete_enabled_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.isFavoriteDeleteEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_favorite_focused_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.isFavoriteFocusedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_print_history_delete_enabled_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.isPrintHistoryDeleteEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_is_print_history_focused_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.isPrintHistoryFocusedChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Like the other setters, this installs the printHistoriesChanged pointer for all
        /// instances, not for one model.
        /// </summary>
        internal static unsafe void set_print_histories_changed_delegate(void* callback)
        {
            galnenia.view_model.PrintHistoryWindowPresentationModel.printHistoriesChangedCallback_ = (IntPtr)callback;
        }
    }
}
