/*
 * Links the print history window's native presentation model to its managed view, which covers
 * both print histories and favourites. Fifteen static callbacks cover construction and
 * destruction, the two lists and their current indexes, and the current basic and colour settings
 * items. They also cover which list has focus, four enable flags for delete, apply and
 * add-favourite actions, and the add-favourite-setting window. Each Install method roots its
 * delegate in a static field before passing its function pointer to the native model type.
 * LinkFrom maps a native model back to its managed link.
 */
using System;
using System.Runtime.InteropServices;
using GALNENIA.Common;


namespace GALNENIA.ViewModel.Windows
{
	/// <summary>
	/// PrintHistoryWindowのビューにデータを連結するプレゼンテーションモデルのリンク
	/// </summary>
	public unsafe partial class PrintHistoryWindowPresentationModelLink : WindowPresentationModelLink
	{
		/// <summary>
		/// All fifteen fields exist only to keep their delegates alive. The native model type
		/// stores bare function pointers, which do not count as references for the garbage
		/// collector.
		/// </summary>
		private static CallbackDelegate constructedDelegate_;
		private static CallbackDelegate destructingDelegate_;
		/// <summary>
		/// Favorites and PrintHistories each have their own change callback, separate from the
		/// callbacks for their current index, so the view can react to a list change and an index
		/// change separately.
		/// </summary>
		private static CallbackDelegate favoritesChangedDelegate_;
		private static CallbackDelegate printHistoriesChangedDelegate_;
		private static CallbackDelegate currentFavoriteIndexChangedDelegate_;
		private static CallbackDelegate currentPrintHistoryIndexChangedDelegate_;
		private static CallbackDelegate currentBasicSettingsItemsChangedDelegate_;
		private static CallbackDelegate currentColorSettingsItemsChangedDelegate_;
		/// <summary>
		/// Focus for the history list and for the favourites list is reported through two separate
		/// flags, each with its own callback.
		/// </summary>
		private static CallbackDelegate isPrintHistoryFocusedChangedDelegate_;
		private static CallbackDelegate isFavoriteFocusedChangedDelegate_;
		/// <summary>
		/// The four enable flags below are independent callbacks; nothing here ties one to another
		/// or to the focus flags.
		/// </summary>
		private static CallbackDelegate isPrintHistoryDeleteEnabledChangedDelegate_;
		private static CallbackDelegate isApplyEnabledChangedDelegate_;
		private static CallbackDelegate isAddFavoriteSettingsEnabledChangedDelegate_;
		private static CallbackDelegate isFavoriteDeleteEnabledChangedDelegate_;
		private static CallbackDelegate addFavoriteSettingWindowChangedDelegate_;

		/// public コンストラクタ
		public
		PrintHistoryWindowPresentationModelLink( IntPtr presentationModel )
		: base( presentationModel )
		{
		}


		/// public static メソッド

		///<returns>
		///リンクオブジェクト取得
		///</returns>
		public static
		PrintHistoryWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrintHistoryWindowPresentationModelLink>(presentationModel);
		}

		/// <summary>
		/// 構築された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallConstructedDelegate( CallbackDelegate @delegate )
		{
			{
				// Assigning the field first gives the delegate a static root before native code
				// can call the pointer. Calling again swaps in the new delegate for every print
				// history model at once.
				constructedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_constructed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// 破棄される時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallDestructingDelegate( CallbackDelegate @delegate )
		{
			{
				destructingDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_destructing_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// Favorites が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallFavoritesChangedDelegate( CallbackDelegate @delegate )
		{
			{
				favoritesChangedDelegate_ = @delegate;
				// The setter is static on the native type, so this favourites callback is shared
				// by every print history model instance.
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_favorites_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// PrintHistories が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallPrintHistoriesChangedDelegate( CallbackDelegate @delegate )
		{
			{
				printHistoriesChangedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_print_histories_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CurrentFavoriteIndex が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCurrentFavoriteIndexChangedDelegate( CallbackDelegate @delegate )
		{
			{
				currentFavoriteIndexChangedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_current_favorite_index_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CurrentPrintHistoryIndex が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCurrentPrintHistoryIndexChangedDelegate( CallbackDelegate @delegate )
		{
			{
				currentPrintHistoryIndexChangedDelegate_ = @delegate;
				// A null delegate stores null in the field, then makes
				// GetFunctionPointerForDelegate throw ArgumentNullException, so the native pointer
				// stays unchanged.
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_current_print_history_index_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CurrentBasicSettingsItems が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCurrentBasicSettingsItemsChangedDelegate( CallbackDelegate @delegate )
		{
			{
				currentBasicSettingsItemsChangedDelegate_ = @delegate;
				// Basic and colour settings items have separate callbacks, so each settings group
				// is signalled through its own delegate.
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_current_basic_settings_items_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CurrentColorSettingsItems が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCurrentColorSettingsItemsChangedDelegate( CallbackDelegate @delegate )
		{
			{
				currentColorSettingsItemsChangedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_current_color_settings_items_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsPrintHistoryFocused が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsPrintHistoryFocusedChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isPrintHistoryFocusedChangedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_is_print_history_focused_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsFavoriteFocused が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsFavoriteFocusedChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isFavoriteFocusedChangedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_is_favorite_focused_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsPrintHistoryDeleteEnabled が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsPrintHistoryDeleteEnabledChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isPrintHistoryDeleteEnabledChangedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_is_print_history_delete_enabled_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsApplyEnabled が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsApplyEnabledChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isApplyEnabledChangedDelegate_ = @delegate;
				// Apply enablement has its own callback, separate from the delete and
				// add-favourite enable flags, so no enable state is derived from another here.
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_is_apply_enabled_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsAddFavoriteSettingsEnabled が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsAddFavoriteSettingsEnabledChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isAddFavoriteSettingsEnabledChangedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_is_add_favorite_settings_enabled_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsFavoriteDeleteEnabled が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsFavoriteDeleteEnabledChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isFavoriteDeleteEnabledChangedDelegate_ = @delegate;
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_is_favorite_delete_enabled_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// AddFavoriteSettingWindow が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallAddFavoriteSettingWindowChangedDelegate( CallbackDelegate @delegate )
		{
			{
				addFavoriteSettingWindowChangedDelegate_ = @delegate;
				// Like the other setters, this one takes the void pointer from ToPointer, so the
				// native side receives no type information about the delegate's signature.
				galnenia.view_model.PrintHistoryWindowPresentationModelBase_t.set_add_favorite_setting_window_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

	}
}
