/*
 * Concrete CRP setting window view model; its properties, commands, native link and cleanup all
 * come from the base class.
 */
using GALNENIA.ViewModel.Windows;
using System;

namespace TORVOVIK.ViewModel.Windows
{
	public class CRPSettingWindowViewModel : CRPSettingWindowViewModelBase
	{
		public CRPSettingWindowViewModel(IntPtr presentationModel)
			: base(presentationModel)
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
