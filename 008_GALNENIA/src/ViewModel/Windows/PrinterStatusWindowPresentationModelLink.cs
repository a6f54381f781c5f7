/*
 * Connects the printer status dialog's native presentation model to its managed view. Six
 * callbacks cover construction, destruction, the target printer info, the details-fetching flag,
 * and the maximum and current progress values. Each is rooted in a static field and registered
 * with the native model type as a raw function pointer. LinkFrom returns the managed link
 * registered in a native model's link handle, or null for a null model.
 */
using System;
using System.Runtime.InteropServices;
using GALNENIA.Common;


namespace GALNENIA.ViewModel.Windows
{
	/// <summary>
	/// PrinterStatusWindowのビューにデータを連結するプレゼンテーションモデルのリンク
	/// </summary>
	public unsafe partial class PrinterStatusWindowPresentationModelLink : WindowPresentationModelLink
	{
		private static CallbackDelegate constructedDelegate_;
		private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate targetPrinterInfoChangedDelegate_;
		private static CallbackDelegate isGettingDetailsChangedDelegate_;
		private static CallbackDelegate maxProgressValueChangedDelegate_;
		private static CallbackDelegate currentProgressValueChangedDelegate_;

		/// public コンストラクタ
		public
		PrinterStatusWindowPresentationModelLink( IntPtr presentationModel )
		: base( presentationModel )
		{
		}


		/// public static メソッド

		///<returns>
		///リンクオブジェクト取得
		///</returns>
		public static
		PrinterStatusWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrinterStatusWindowPresentationModelLink>(presentationModel);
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
				galnenia.view_model.PrinterStatusWindowPresentationModelBase_t.set_constructed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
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
				galnenia.view_model.PrinterStatusWindowPresentationModelBase_t.set_destructing_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// TargetPrinterInfo が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallTargetPrinterInfoChangedDelegate( CallbackDelegate @delegate )
		{
			{
				targetPrinterInfoChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterStatusWindowPresentationModelBase_t.set_target_printer_info_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// IsGettingDetails が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallIsGettingDetailsChangedDelegate( CallbackDelegate @delegate )
		{
			{
				isGettingDetailsChangedDelegate_ = @delegate;
				// Changes of IsGettingDetails reach the managed side only through the delegate
				// registered here; this class keeps no copy of the value.
				galnenia.view_model.PrinterStatusWindowPresentationModelBase_t.set_is_getting_details_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// MaxProgressValue が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallMaxProgressValueChangedDelegate( CallbackDelegate @delegate )
		{
			{
				maxProgressValueChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterStatusWindowPresentationModelBase_t.set_max_progress_value_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// CurrentProgressValue が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallCurrentProgressValueChangedDelegate( CallbackDelegate @delegate )
		{
			{
				currentProgressValueChangedDelegate_ = @delegate;
				galnenia.view_model.PrinterStatusWindowPresentationModelBase_t.set_current_progress_value_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

	}
}
