using System;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.UserControls;

namespace TORVOVIK.ViewModel.UserControls
{
	/// <summary>
	/// Abstract base that mirrors one native pattern print settings panel through its
	/// presentation-model link. The pattern print window holds it as its PatternPrintSettingsPanel.
	/// </summary>
	public abstract class PatternPrintSettingsPanelViewModelBase : ViewViewModel
	{
		private bool isDisposed_;

		#region Construction and initialization

		public PatternPrintSettingsPanelViewModelBase(IntPtr presentationModel)
		{
			var link = new PatternPrintSettingsPanelPresentationModelLink(presentationModel);

			Initialize(link);
		}

		private void Initialize(PatternPrintSettingsPanelPresentationModelLink link)
		{
			Link = link;
			// Callback data must be assigned before any native callback can fire. The static
			// callbacks and ViewModelFrom find this instance only through it.
			link.CallbackData = this.AllocCallbackData(this, link);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				if (disposing)
				{
					selfPointer_ = null;
					Link = null;
				}

				FreeCallbackData();

				isDisposed_ = true;
			}

			base.Dispose(disposing);
		}

		#region Static member functions

		public static PatternPrintSettingsPanelViewModel ViewModelFrom(PatternPrintSettingsPanelPresentationModelLink link)
		{
			if (link == null) return null;

			return (PatternPrintSettingsPanelViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Until this is called, native construction and destruction do not reach any view model.
		/// </summary>
		public static void InstallDelegates()
		{
			PatternPrintSettingsPanelPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			PatternPrintSettingsPanelPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
		}

		#region Callback functions

		private static void ConstructedCallback(IntPtr data)
		{
			var result = new PatternPrintSettingsPanelViewModel(data);
			// Stays false so the view model is kept alive for as long as the native object exists.
			result.AcceptsGarbageCollection = false;
		}

		private static void DestructingCallback(IntPtr data)
		{
			var vm = (PatternPrintSettingsPanelViewModelBase)ObjectViewModel.ViewModelFrom(data);

			if (vm != null)
			{
				vm.AcceptsGarbageCollection = true;
				vm.Dispose();
			}
		}

		#endregion

		#endregion
	}
}
