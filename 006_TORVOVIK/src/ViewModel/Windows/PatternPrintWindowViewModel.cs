/*
 * Drives the pattern print window. It keeps a PatternPrintViewModelCollection of image, text and
 * auxiliary-rectangle draws in step with the base class's change hooks, and re-applies the offset
 * affine transform after each content update. A wait cursor is shown from construction until
 * LoadedCommand runs. Closing is deferred: the first request is cancelled, the window is disabled
 * and the image task is asked to cancel. A background loop then polls until TaskState clears and
 * closes the window again on the UI thread, and this time the close passes through.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using TORVOVIK.View.Interactions;
using TORVOVIK.View.Interactions.Commands;
using TORVOVIK.View.Service.Interface;

namespace TORVOVIK.ViewModel.Windows
{
	/// <summary>
	/// パターン印刷ウィンドウ 表示用データクラス
	/// </summary>
	public class PatternPrintWindowViewModel : PatternPrintWindowViewModelBase, IClosingHandler
	{
		#region メンバ変数

		private bool isDisposed_;

		/// <summary>
		/// Becomes true just before the real Close, so the second onClosing call lets the window
		/// close.
		/// </summary>
		private bool closingPreparation_ = false;

		/// <summary>
		/// The transform without offset is exposed for binding. The offset variant is the one
		/// applied to the draw contents.
		/// </summary>
		private MatrixTransform affineMatrixTransform_;
		private MatrixTransform affineMatrixTransformOffset_;
		#endregion
		#region コマンド

		#region コマンド属性
		private RelayCommand loadedCommand_;
		public RelayCommand LoadedCommand
		{
			get
			{
				// Clears the wait cursor that the constructor set.
				return loadedCommand_ ?? (loadedCommand_ = new RelayCommand(o =>
				{
					// マウスカーソルを砂時計から元に戻す
					ChangeMouseCursor();
				}));
			}
		}
		#endregion
		#endregion

		#region プロパティ

		public PatternPrintViewModelCollection PatternPrintDrawContens => patternPrintDrawContens_;

		private PatternPrintViewModelCollection patternPrintDrawContens_;
		#endregion
		#region 初期化・終了

		public PatternPrintWindowViewModel(System.IntPtr presentationModel)
		: base(presentationModel)
		{
			// マウスカーソルを砂時計に変更
			Mouse.OverrideCursor = Cursors.Wait;

			// The base class's initial image and text collections are copied into interface-typed
			// collections, the form the draw collection takes.
			var imageDataCollection = new ObservableCollection<IImageDrawViewModel>(PatternImageDraws_mm);
			var textDataCollection = new ObservableCollection<ITextDrawViewModel>(PatternTextDraws_mm);
			patternPrintDrawContens_ = new PatternPrintViewModelCollection(imageDataCollection, textDataCollection, AuxiliaryDraws_gunit);
		}

		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				if (disposing)
				{
					loadedCommand_?.Dispose();
					loadedCommand_ = null;
				}
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region プロパティ
		#region 行列アフィン
		public MatrixTransform AffineMatrixTransform => affineMatrixTransform_;
		public override void Affine_MtoVChanged(AffineTransformViewModel affine_MtoV)
		{
			base.Affine_MtoVChanged(affine_MtoV);

			//当該プロパティが非空のときオフセット値付きアフィン行列を更新する
			if (affine_MtoV != null)
			{
				affineMatrixTransform_ = Affine_MtoV.GetMatrixTransform(false);

				//オフセット値付きアフィン行列を取得
				affineMatrixTransformOffset_ = Affine_MtoV.GetMatrixTransform(true);

				//アフィン行列入力による変更を通知
				patternPrintDrawContens_.UpdateAffineTransform(affineMatrixTransformOffset_);
				RaisePropertyChanged(nameof(PatternPrintDrawContens));
			}

			RaisePropertyChanged(nameof(AffineMatrixTransform));
		}
		#endregion
		#region パターン画像データコレクション
		public override void PatternImageDraws_mmChanged(ObservableCollection<PatternImageDrawViewModel> patternImageDraws_mm)
		{
			base.PatternImageDraws_mmChanged(patternImageDraws_mm);

			var imageDataCollection = new ObservableCollection<IImageDrawViewModel>(patternImageDraws_mm);
			patternPrintDrawContens_.SetImageDatas(imageDataCollection);
			// The transform is applied after the new items are set, so they pick up the current
			// offset matrix. Before any affine has arrived, that matrix is still null.
			patternPrintDrawContens_.UpdateAffineTransform(affineMatrixTransformOffset_);

			RaisePropertyChanged(nameof(PatternPrintDrawContens));
		}
		#endregion
		#region パターン文字データコレクション
		public override void PatternTextDraws_mmChanged(ObservableCollection<PatternTextDrawViewModel> patternTextDraws_mm)
		{
			base.PatternTextDraws_mmChanged(patternTextDraws_mm);

			var textDataCollection = new ObservableCollection<ITextDrawViewModel>(patternTextDraws_mm);
			patternPrintDrawContens_.SetTextDatas(textDataCollection);
			patternPrintDrawContens_.UpdateAffineTransform(affineMatrixTransformOffset_);

			RaisePropertyChanged(nameof(PatternPrintDrawContens));
		}
		#endregion
		#region 描画補助矩形データコレクション
		public override void AuxiliaryDraws_gunitChanged(ObservableCollection<RectDrawDoubleViewModel> auxiliaryDraws_gunit)
		{
			base.AuxiliaryDraws_gunitChanged(auxiliaryDraws_gunit);

			patternPrintDrawContens_.SetAuxiliaryDatas(auxiliaryDraws_gunit);

			RaisePropertyChanged(nameof(PatternPrintDrawContens));
		}
		#endregion
		#endregion
		#region クロージング

		public void onClosing(object sender, CancelEventArgs e)
		{
			if (closingPreparation_)
			{
				return;
			}

			// The first request is always cancelled. If the sender is not a Window, the close
			// stays cancelled and nothing else happens.
			e.Cancel = true;

			Window senderWindow = sender as Window;
			if (senderWindow == null)
			{
				return;
			}
			senderWindow.IsEnabled = false;

			//タスクのキャンセルを要求
			CancelImageTask();

			//状態をチェック
			CheckTaskState();

			//画像が不要になるまで待機するタスクを生成しポーリングを開始
			var AwaitCancelTask = new System.Action(() =>
			{
				// Polls every 100 ms off the UI thread until the image task reports it is
				// finished.
				while (TaskState)
				{
					Thread.Sleep(100);
					CheckTaskState();
				}
			});
			var callback = new System.AsyncCallback((System.IAsyncResult result) =>
			{
				// The completion callback runs off the UI thread, so the close is marshalled back
				// through the window's dispatcher.
				ReturnMainThreadClosing(senderWindow);
			});
			AwaitCancelTask.BeginInvoke(callback, null);
		}

		// UIスレッドに戻ってクローズする
		private void ReturnMainThreadClosing(Window window)
		{
			//クロージング待機状態に遷移
			closingPreparation_ = true;

			// Invoke blocks the background thread until Close has run. The closingPreparation_
			// flag is already set, so the re-entered onClosing returns without cancelling.
			window.Dispatcher.Invoke(new System.Action(() =>
			{
				window.Close();
			}));
		}
		#endregion

		// マウスカーソルを元に戻す
		private void ChangeMouseCursor()
		{
			Mouse.OverrideCursor = null;
		}
	}
}
