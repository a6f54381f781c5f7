using System;

namespace TORVOVIK.ViewModel.Windows
{
	/// <summary>
	/// GWFrameサイズ編集ウィンドウビューモデル
	/// </summary>
	public class GWFrameSizeEditWindowViewModel : GWFrameSizeEditWindowViewModelBase, IDisposable
	{
		// フィールド
		private bool isDisposed_;

		/// <summary>
		/// GWFrameSizeEditWindowViewModelクラスの新しいインスタンスを初期化します
		/// </summary>
		public GWFrameSizeEditWindowViewModel(IntPtr presentationModel) : base(presentationModel) { }

		/// <summary>
		/// オブジェクトで使用されている全てのリソースを解放します
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// This class holds no resources of its own. The flag only keeps this level from
			// running twice, and the base release always runs afterwards.
			if (!isDisposed_)
			{
				// メンバ変数の後始末処理は実装しません

				isDisposed_ = true;
			}

			// 基本クラスの解放処理を呼び出します
			base.Dispose(disposing);
		}

		/// <summary>
		/// OKを処理します
		/// </summary>
		protected override void OkExecute(object param)
		{
			// 入力された名前の右側に入った不要な空白を削除します
			Name = Name.TrimEnd();

			// 基本クラスのOK処理を呼び出します
			base.OkExecute(param);
		}
	}
}
