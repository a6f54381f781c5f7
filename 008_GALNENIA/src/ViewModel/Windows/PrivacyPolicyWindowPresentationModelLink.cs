/*
 * Connects the privacy policy dialog's native presentation model to its managed view. Four
 * callbacks, for construction, destruction and changes to the title and the text, are kept alive
 * in static fields and registered as function pointers with the native model type. LinkFrom
 * recovers a native model's managed link, or returns null for a null pointer.
 */
using System;
using System.Runtime.InteropServices;
using GALNENIA.Common;


namespace GALNENIA.ViewModel.Windows
{
	/// <summary>
	/// PrivacyPolicyWindowのビューにデータを連結するプレゼンテーションモデルのリンク
	/// </summary>
	public unsafe partial class PrivacyPolicyWindowPresentationModelLink : WindowPresentationModelLink
	{
		/// <summary>
		/// Kept static so the delegates outlive any native call through their pointers; the Install
		/// methods write these fields and nothing reads them.
		/// </summary>
		private static CallbackDelegate constructedDelegate_;
		private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate titleChangedDelegate_;
		private static CallbackDelegate textChangedDelegate_;

		/// public コンストラクタ
		public
		PrivacyPolicyWindowPresentationModelLink( IntPtr presentationModel )
		: base( presentationModel )
		{
		}


		/// public static メソッド

		///<returns>
		///リンクオブジェクト取得
		///</returns>
		public static
		PrivacyPolicyWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrivacyPolicyWindowPresentationModelLink>(presentationModel);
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
				galnenia.view_model.PrivacyPolicyWindowPresentationModelBase_t.set_constructed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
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
				galnenia.view_model.PrivacyPolicyWindowPresentationModelBase_t.set_destructing_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// Title が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallTitleChangedDelegate( CallbackDelegate @delegate )
		{
			{
				titleChangedDelegate_ = @delegate;
				// Title and Text have their own callbacks, and installing either one leaves the
				// other untouched.
				galnenia.view_model.PrivacyPolicyWindowPresentationModelBase_t.set_title_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

		/// <summary>
		/// Text が変更された時のデリゲートをインストール
		/// </summary>
		public static
		void
		InstallTextChangedDelegate( CallbackDelegate @delegate )
		{
			{
				textChangedDelegate_ = @delegate;
				galnenia.view_model.PrivacyPolicyWindowPresentationModelBase_t.set_text_changed_delegate( System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate( @delegate ).ToPointer() );
			}
		}

	}
}
