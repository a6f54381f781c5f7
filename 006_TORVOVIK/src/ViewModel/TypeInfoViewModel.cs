/*
 * Concrete type info view model, created by the base class's constructed callback. Its Dispose
 * sets its own flag and leaves all cleanup to the base.
 */
using System;
using System.Windows;
using GALNENIA.Utility;
using GALNENIA.ViewModel;
using TORVOVIK.ViewModel;


namespace TORVOVIK.ViewModel
{
	public class TypeInfoViewModel : TypeInfoViewModelBase, System.IDisposable
	{
		bool isDisposed_;
		public TypeInfoViewModel(IntPtr presentationModel)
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
