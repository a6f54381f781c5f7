/*
 * Hooks the print progress dialog's native presentation model up to its managed view. Eight
 * callbacks cover construction, destruction, current and maximum page number, the current progress
 * value, the copy count, and the visibility of the copies display and of the Crp message. Each is
 * rooted in a static field and registered as a function pointer with the native model type.
 * LinkFrom returns the managed link that a native model's link handle refers to.
 */
using System;
using System.Runtime.InteropServices;
using GALNENIA.Common;


namespace GALNENIA.ViewModel.Windows
{
	/// <summary>
	/// PrintProgressWindowのビューにデータを連結するプレゼンテーションモデルのリンク
	/// </summary>
	public unsafe partial class PrintProgressWindowPresentationModelLink : WindowPresentationModelLink
	{
		/// <summary>
		/// These static fields are the only managed references to the installed delegates. Clearing
		/// one while native code still holds its pointer would let the delegate be collected before
		/// the next callback.
		/// </summary>
		private static CallbackDelegate constructedDelegate_;
		private static CallbackDelegate destructingDelegate_;
		/// <summary>
		/// Current and maximum page number are separate properties with separate callbacks, so a
		/// view showing both must handle each callback on its own.
		/// </summary>
		private static CallbackDelegate currentPageNumberChangedDelegate_;
		private static CallbackDelegate maxPageNumberChangedDelegate_;
		private static CallbackDelegate currentPrintProgressValueChangedDelegate_;
		private static CallbackDelegate copiesNumberChangedDelegate_;
		private static CallbackDelegate copiesVisibilityChangedDelegate_;
		private static CallbackDelegate crpMessageVisibilityChangedDelegate_;

		/// public コンストラクタ
		public
		PrintProgressWindowPresentationModelLink( IntPtr presentationModel )
		: base( presentationModel )
		{
		}


		/// public static メソッド

		///<returns>
		///リンクオブジェクト取得
		///</returns>
		public static
		PrintProgressWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrintProgressWindowPresentationModelLink>(presentationModel);
		}

		/// <summary>
		/// 構築された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallConstructedDelegate( CallbackDelegate @delegate )
		{
			{
				// Rooting happens before registration, so by the time native code holds the
				// pointer, the delegate is already referenced statically.
				constructedDelegate_ = @delegate;
				galnenia.view_model.PrintProgressWindowPresentationModelBase_t.set_constructed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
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
				galnenia.view_model.PrintProgressWindowPresentationModelBase_t.set_destructing_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CurrentPageNumber が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCurrentPageNumberChangedDelegate( CallbackDelegate @delegate )
		{
			{
				currentPageNumberChangedDelegate_ = @delegate;
				galnenia.view_model.PrintProgressWindowPresentationModelBase_t.set_current_page_number_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// MaxPageNumber が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallMaxPageNumberChangedDelegate( CallbackDelegate @delegate )
		{
			{
				maxPageNumberChangedDelegate_ = @delegate;
				galnenia.view_model.PrintProgressWindowPresentationModelBase_t.set_max_page_number_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CurrentPrintProgressValue が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCurrentPrintProgressValueChangedDelegate( CallbackDelegate @delegate )
		{
			{
				currentPrintProgressValueChangedDelegate_ = @delegate;
				galnenia.view_model.PrintProgressWindowPresentationModelBase_t.set_current_print_progress_value_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CopiesNumber が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCopiesNumberChangedDelegate( CallbackDelegate @delegate )
		{
			{
				copiesNumberChangedDelegate_ = @delegate;
				// Copy count and its visibility are reported by two different callbacks, so the
				// count and whether it is shown arrive as separate notifications.
				galnenia.view_model.PrintProgressWindowPresentationModelBase_t.set_copies_number_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CopiesVisibility が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCopiesVisibilityChangedDelegate( CallbackDelegate @delegate )
		{
			{
				copiesVisibilityChangedDelegate_ = @delegate;
				galnenia.view_model.PrintProgressWindowPresentationModelBase_t.set_copies_visibility_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CrpMessageVisibility が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCrpMessageVisibilityChangedDelegate( CallbackDelegate @delegate )
		{
			{
				crpMessageVisibilityChangedDelegate_ = @delegate;
				// Installing a new delegate replaces the previous pointer for all print progress
				// models, since the setter takes no model instance.
				galnenia.view_model.PrintProgressWindowPresentationModelBase_t.set_crp_message_visibility_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

	}
}
