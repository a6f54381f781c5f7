/*
 * Computes the enabled state of the Edit, Remove and Commit buttons in the paper-size settings
 * window from the base class's change hooks. Each override first lets the base store the value and
 * raise its notification, then recomputes the flags. Commit mirrors the edited flag. Edit and
 * Remove need a selected entry that is custom.
 */
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel.Windows
{
	/// <summary>
	/// 用紙設定ウィンドウ 表示用データクラス
	/// </summary>
	public class PaperSizeSettingWindowViewModel : PaperSizeSettingWindowViewModelBase
	{
		#region メンバ変数

		private bool isDisposed_;

		private bool isEditEnabled_;
		private bool isRemoveEnabled_;

		private bool isCommitEnabled_;

		#endregion

		#region 初期化・終了

		public PaperSizeSettingWindowViewModel(System.IntPtr presentationModel)
		: base(presentationModel)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}

		#endregion

		#region プロパティ

		public bool IsEditEnabled
		{
			get => isEditEnabled_;
			set => SetProperty(ref isEditEnabled_, value);
		}

		public bool IsRemoveEnabled
		{
			get => isRemoveEnabled_;
			set => SetProperty(ref isRemoveEnabled_, value);
		}

		public bool IsCommitEnabled
		{
			get => isCommitEnabled_;
			set => SetProperty(ref isCommitEnabled_, value);
		}

		#endregion

		#region データ変更通知

		public void PaperSizesSorted(ObservableCollection<PaperSizeDataViewModel> paperSizes)
		{
			var link = Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink;
			if (link != null)
			{
				// The link receives the links behind the given element view models. The
				// presentation model then holds the same order that the button state is recomputed
				// against.
				link.PaperSizes = PaperSizeDataViewModelBase.LinksFrom(paperSizes);
			}

			UpdateEditButtonState();
		}

		public override void SelectedIndexChanged(int selectedIndex)
		{
			base.SelectedIndexChanged(selectedIndex);

			UpdateEditButtonState();
		}

		public override void HasEditedChanged(bool hasEdited)
		{
			base.HasEditedChanged(hasEdited);

			// Commit is enabled exactly while the edited flag is true.
			IsCommitEnabled = hasEdited;
		}

		public override void PaperSizeEditWindowChanged(PaperSizeEditWindowViewModel paperSizeEditWindow)
		{
			base.PaperSizeEditWindowChanged(paperSizeEditWindow);
			UpdateEditButtonState();
		}

		protected override void OnWindowLoaded()
		{
			base.OnWindowLoaded();
			UpdateEditButtonState();
		}

		/// <summary>
		/// Edit and Remove always change together. Both are enabled only when the list is
		/// non-empty, SelectedIndex is non-negative and the selected entry reports IsCustom. For
		/// example, index -1 or a non-custom entry at index 0 disables both.
		/// </summary>
		private void UpdateEditButtonState()
		{
			if (PaperSizes == null || PaperSizes.Count == 0)
			{
				IsEditEnabled = false;
				IsRemoveEnabled = false;
				return;
			}

			if (0 <= SelectedIndex &&
				PaperSizes[SelectedIndex].IsCustom)
			{
				IsEditEnabled = true;
				IsRemoveEnabled = true;
			}
			else
			{
				IsEditEnabled = false;
				IsRemoveEnabled = false;
			}
		}
		#endregion
	}
}
