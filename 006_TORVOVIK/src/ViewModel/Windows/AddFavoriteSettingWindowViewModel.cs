/*
 * Concrete add-favorite-setting window view model over a presentation model pointer. Dispose sets
 * its own flag and leaves all cleanup to the base class.
 */
using System;
using GALNENIA.ViewModel;


namespace TORVOVIK.ViewModel.Windows
{
	public class AddFavoriteSettingWindowViewModel : AddFavoriteSettingWindowViewModelBase, System.IDisposable
	{
		bool isDisposed_;
		public AddFavoriteSettingWindowViewModel(IntPtr presentationModel)
			: base(presentationModel)
		{
		}
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_) {
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
	}
}
