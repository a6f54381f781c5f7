/*
 * Bridges the printer removal dialog's native presentation model to its managed view. Install
 * methods register one process-wide callback per event with the native model type: construction,
 * destruction, and a change of the printer list or of the delete permission. LinkFrom recovers the
 * managed link that a given native model points to through its link handle.
 */
using System;
using System.Runtime.InteropServices;
using GALNENIA.Common;


namespace GALNENIA.ViewModel.Windows
{
	/// <summary>
	/// PrinterRemoveWindowのビューにデータを連結するプレゼンテーションモデルのリンク
	/// </summary>
	public unsafe partial class PrinterRemoveWindowPresentationModelLink : WindowPresentationModelLink
	{
		/// <summary>
		/// Holding each delegate here keeps it alive for as long as native code may call its
		/// function pointer; the fields are never read back.
		/// </summary>
		private static CallbackDelegate constructedDelegate_;
		private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate printersChangedDelegate_;
		private static CallbackDelegate canDeleteChangedDelegate_;

		/// public コンストラクタ
		public
		PrinterRemoveWindowPresentationModelLink( IntPtr presentationModel )
		: base( presentationModel )
		{
		}


		/// public static メソッド

		///<returns>
		///リンクオブジェクト取得
		///</returns>
		public static
		PrinterRemoveWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrinterRemoveWindowPresentationModelLink>(presentationModel);
		}

		/// <summary>
		/// 構築された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallConstructedDelegate( CallbackDelegate @delegate )
		{
			{
				constructedDelegate_ = @delegate;
				galnenia.view_model.PrinterRemoveWindowPresentationModelBase_t.set_constructed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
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
				galnenia.view_model.PrinterRemoveWindowPresentationModelBase_t.set_destructing_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// Printers が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallPrintersChangedDelegate( CallbackDelegate @delegate )
		{
			{
				printersChangedDelegate_ = @delegate;
				// The setter is called on the native model type, not on an instance, so every
				// printer removal model shares the delegate installed last.
				galnenia.view_model.PrinterRemoveWindowPresentationModelBase_t.set_printers_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CanDelete が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCanDeleteChangedDelegate( CallbackDelegate @delegate )
		{
			{
				canDeleteChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterRemoveWindowPresentationModelBase_t.set_can_delete_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

	}
}
