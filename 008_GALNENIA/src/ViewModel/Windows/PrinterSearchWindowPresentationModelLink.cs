/*
 * Wires the printer search dialog's native presentation model to its managed view through nine
 * callbacks. They cover construction, destruction, and changes to the search results, the
 * searching state, the current and available search types, the IP input window and two enable
 * flags. Every Install method follows the same two steps: it roots the delegate in a static field,
 * then gives the native model type its function pointer. LinkFrom maps a native model pointer back
 * to its managed link and returns null for a null pointer.
 */
using System;
using System.Runtime.InteropServices;
using GALNENIA.Common;


namespace GALNENIA.ViewModel.Windows
{
	/// <summary>
	/// PrinterSearchWindowのビューにデータを連結するプレゼンテーションモデルのリンク
	/// </summary>
	public unsafe partial class PrinterSearchWindowPresentationModelLink : WindowPresentationModelLink
	{
		/// <summary>
		/// One static slot per callback. The delegate object backs the function pointer that native
		/// code stores, so this slot must outlive every native call through it; a static field does
		/// that for the life of the process unless the callback is reinstalled.
		/// </summary>
		private static CallbackDelegate constructedDelegate_;
		private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate searchedPrinterItemsChangedDelegate_;
		private static CallbackDelegate isSearchingChangedDelegate_;
		private static CallbackDelegate currentSearchTypeChangedDelegate_;
		private static CallbackDelegate printerIPInputWindowChangedDelegate_;
		private static CallbackDelegate searchTypesChangedDelegate_;
		private static CallbackDelegate isRegisterPrinterEnableChangedDelegate_;
		private static CallbackDelegate isSearchPrinterEnableChangedDelegate_;

		/// public コンストラクタ
		public
		PrinterSearchWindowPresentationModelLink( IntPtr presentationModel )
		: base( presentationModel )
		{
		}


		/// public static メソッド

		///<returns>
		///リンクオブジェクト取得
		///</returns>
		public static
		PrinterSearchWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrinterSearchWindowPresentationModelLink>(presentationModel);
		}

		/// <summary>
		/// 構築された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallConstructedDelegate( CallbackDelegate @delegate )
		{
			{
				// Passing null here stores null, then makes GetFunctionPointerForDelegate throw
				// ArgumentNullException, so the native constructed callback stays whatever it was
				// before.
				constructedDelegate_ = @delegate;
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_constructed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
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
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_destructing_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// SearchedPrinterItems が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallSearchedPrinterItemsChangedDelegate( CallbackDelegate @delegate )
		{
			{
				searchedPrinterItemsChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_searched_printer_items_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsSearching が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsSearchingChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isSearchingChangedDelegate_ = @delegate;
				// Each Install call is independent, so the view can install only the callbacks it
				// needs. No managed delegate is registered for a property until its Install method
				// runs.
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_is_searching_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CurrentSearchType が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCurrentSearchTypeChangedDelegate( CallbackDelegate @delegate )
		{
			{
				currentSearchTypeChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_current_search_type_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// PrinterIPInputWindow が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallPrinterIPInputWindowChangedDelegate( CallbackDelegate @delegate )
		{
			{
				printerIPInputWindowChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_printer_ip_input_window_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// SearchTypes が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallSearchTypesChangedDelegate( CallbackDelegate @delegate )
		{
			{
				searchTypesChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_search_types_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsRegisterPrinterEnable が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsRegisterPrinterEnableChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isRegisterPrinterEnableChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_is_register_printer_enable_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsSearchPrinterEnable が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsSearchPrinterEnableChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isSearchPrinterEnableChangedDelegate_ = @delegate;
				// Last of the nine registrations. A new property needs both a static field and an
				// Install method like this one, since without the field the new delegate would
				// have no root.
				galnenia.view_model.PrinterSearchWindowPresentationModelBase_t.set_is_search_printer_enable_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

	}
}
