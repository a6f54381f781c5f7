/*
 * Bridges a native paper size settings window model to its managed window link. LinkFrom maps a
 * native pointer to the existing link through an id stored in the native object. The six Install
 * methods each register one callback: creation, teardown, and changes to the paper sizes, selected
 * index, edit window and edited flag. Each event has one static delegate, shared by every instance
 * of the class.
 */
using GALNENIA.ViewModel;



namespace GALNENIA.ViewModel.Windows
{
	public partial class PaperSizeSettingWindowPresentationModelLink : WindowPresentationModelLink
	{
		/// <summary>
		/// Installed delegates are held here until replaced. Without this reference a delegate
		/// could be collected while native code still holds its function pointer.
		/// </summary>
		private static CallbackDelegate constructedDelegate_ = null;
		private static CallbackDelegate destructingDelegate_ = null;
		private static CallbackDelegate paperSizesChangedDelegate_ = null;
		private static CallbackDelegate selectedIndexChangedDelegate_ = null;
		private static CallbackDelegate paperSizeEditWindowChangedDelegate_ = null;
		private static CallbackDelegate hasEditedChangedDelegate_ = null;

		public PaperSizeSettingWindowPresentationModelLink(System.IntPtr presentationModel)
			: base(presentationModel)
		{ }

		public static PaperSizeSettingWindowPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PaperSizeSettingWindowPresentationModelLink>(presentationModel);
		}

		public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
		{
			// Storing first means the delegate is already rooted before its pointer reaches native
			// code.
			constructedDelegate_ = @delegate;
			InstallConstructedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}

		public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
		{
			destructingDelegate_ = @delegate;
			InstallDestructingDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
		public static unsafe void InstallPaperSizesChangedDelegate(CallbackDelegate @delegate)
		{
			paperSizesChangedDelegate_ = @delegate;
			InstallPaperSizesChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
		public static unsafe void InstallSelectedIndexChangedDelegate(CallbackDelegate @delegate)
		{
			selectedIndexChangedDelegate_ = @delegate;
			InstallSelectedIndexChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
		public static unsafe void InstallPaperSizeEditWindowChangedDelegate(CallbackDelegate @delegate)
		{
			paperSizeEditWindowChangedDelegate_ = @delegate;
			InstallPaperSizeEditWindowChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
		public static unsafe void InstallHasEditedChangedDelegate(CallbackDelegate @delegate)
		{
			hasEditedChangedDelegate_ = @delegate;
			InstallHasEditedChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}

		private galnenia.view_model.PaperSizeSettingWindowPresentationModel PaperSizeSettingWindowModel
		{
			get { return ModelAs<galnenia.view_model.PaperSizeSettingWindowPresentationModel>(); }
		}

		public System.Collections.ObjectModel.ObservableCollection<PaperSizeDataPresentationModelLink> PaperSizes
		{
			get
			{
				var links = new System.Collections.ObjectModel.ObservableCollection<PaperSizeDataPresentationModelLink>();
				foreach (var item in PaperSizeSettingWindowModel.PaperSizes)
				{
					links.Add(LinkOf<PaperSizeDataPresentationModelLink>(item));
				}
				return links;
			}
			set
			{
				var models = new System.Collections.Generic.List<galnenia.view_model.PaperSizeDataPresentationModel>();
				if (value != null)
				{
					foreach (var link in value)
					{
						models.Add(ModelOf<galnenia.view_model.PaperSizeDataPresentationModel>(link));
					}
				}
				PaperSizeSettingWindowModel.PaperSizes = models;
			}
		}

		public int SelectedIndex
		{
			get { return PaperSizeSettingWindowModel.SelectedIndex; }
			set { PaperSizeSettingWindowModel.SelectedIndex = value; }
		}

		public PaperSizeEditWindowPresentationModelLink PaperSizeEditWindow
		{
			get { return LinkOf<PaperSizeEditWindowPresentationModelLink>(PaperSizeSettingWindowModel.PaperSizeEditWindow); }
			set { PaperSizeSettingWindowModel.PaperSizeEditWindow = ModelOf<galnenia.view_model.PaperSizeEditWindowPresentationModel>(value); }
		}

		public bool HasEdited
		{
			get { return PaperSizeSettingWindowModel.HasEdited; }
			set { PaperSizeSettingWindowModel.HasEdited = value; }
		}

		public void Commit()
		{
			PaperSizeSettingWindowModel.Commit();
		}

		public void Add()
		{
			PaperSizeSettingWindowModel.Add();
		}

		public void Edit()
		{
			PaperSizeSettingWindowModel.Edit();
		}

		public void Remove()
		{
			PaperSizeSettingWindowModel.Remove();
		}

		public void OpenPaperSizeEditWindow()
		{
			PaperSizeSettingWindowModel.OpenPaperSizeEditWindow();
		}

		public void Cancel()
		{
			PaperSizeSettingWindowModel.Cancel();
		}
	}
}
