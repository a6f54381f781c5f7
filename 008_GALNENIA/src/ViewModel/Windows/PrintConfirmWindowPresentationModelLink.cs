/*
 * Lets the print confirmation dialog's managed view receive notifications from its native
 * presentation model. Each static Install method stores a callback in a static field and then
 * hands the native model type a raw function pointer to it. The native side can then call back on
 * construction, destruction, and changes to the print info items, the two warning messages and the
 * do-not-show flag. LinkFrom goes the other way, turning a native model pointer into the managed
 * link object held in the model's link handle.
 */
using System;
using System.Runtime.InteropServices;
using GALNENIA.Common;


namespace GALNENIA.ViewModel.Windows
{
	/// <summary>
	/// PrintConfirmWindowのビューにデータを連結するプレゼンテーションモデルのリンク
	/// </summary>
	public unsafe partial class PrintConfirmWindowPresentationModelLink : WindowPresentationModelLink
	{
		/// <summary>
		/// Static fields keep each installed delegate reachable. The native side holds only the
		/// function pointer from GetFunctionPointerForDelegate, and that pointer does not stop the
		/// garbage collector from reclaiming the delegate.
		/// </summary>
		private static CallbackDelegate constructedDelegate_;
		private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate printInfoItemsChangedDelegate_;
		private static CallbackDelegate rollPaperWarningMessageChangedDelegate_;
		private static CallbackDelegate crpWarningMessageChangedDelegate_;
		private static CallbackDelegate isNotShowPrintConfirmWindowChangedDelegate_;

		/// public コンストラクタ
		public
		PrintConfirmWindowPresentationModelLink( IntPtr presentationModel )
		: base( presentationModel )
		{
		}


		/// public static メソッド

		///<returns>
		///リンクオブジェクト取得
		///</returns>
		public static
		PrintConfirmWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrintConfirmWindowPresentationModelLink>(presentationModel);
		}

		/// <summary>
		/// 構築された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallConstructedDelegate( CallbackDelegate @delegate )
		{
			{
				// The field is set before the pointer is handed over, so the delegate is already
				// rooted when native code can first call it. A second call replaces both the field
				// and the native pointer, leaving one callback per model type.
				constructedDelegate_ = @delegate;
				galnenia.view_model.PrintConfirmWindowPresentationModelBase_t.set_constructed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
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
				galnenia.view_model.PrintConfirmWindowPresentationModelBase_t.set_destructing_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// PrintInfoItems が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallPrintInfoItemsChangedDelegate( CallbackDelegate @delegate )
		{
			{
				printInfoItemsChangedDelegate_ = @delegate;
				galnenia.view_model.PrintConfirmWindowPresentationModelBase_t.set_print_info_items_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// RollPaperWarningMessage が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallRollPaperWarningMessageChangedDelegate( CallbackDelegate @delegate )
		{
			{
				rollPaperWarningMessageChangedDelegate_ = @delegate;
				galnenia.view_model.PrintConfirmWindowPresentationModelBase_t.set_roll_paper_warning_message_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CrpWarningMessage が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCrpWarningMessageChangedDelegate( CallbackDelegate @delegate )
		{
			{
				crpWarningMessageChangedDelegate_ = @delegate;
				galnenia.view_model.PrintConfirmWindowPresentationModelBase_t.set_crp_warning_message_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsNotShowPrintConfirmWindow が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsNotShowPrintConfirmWindowChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isNotShowPrintConfirmWindowChangedDelegate_ = @delegate;
				galnenia.view_model.PrintConfirmWindowPresentationModelBase_t.set_is_not_show_print_confirm_window_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

	}
}
