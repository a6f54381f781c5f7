/*
 * Wraps a native frame-size setting window model for the UI. FrameSizes is read as a snapshot and
 * can be replaced wholesale by assignment. SelectedIndex, HasEdited and FrameSizeEditWindow pass
 * straight through, and Add, Edit, Remove, Commit, Cancel and OpenFrameSizeEditWindow forward to
 * the model. Static Install methods cache each callback delegate before registering its function
 * pointer natively, which keeps the delegate alive while native code can call it.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using System.Collections.ObjectModel;
using System.Linq;
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
	public partial class GWFrameSizeSettingWindowPresentationModelLink	: WindowPresentationModelLink
	{
        //コールバックデリゲートのキャッシュ
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Static delegate cache, one field per notification, shared by every instance.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate frameSizesChangedDelegate_;
		private static CallbackDelegate selectedIndexChangedDelegate_;
		private static CallbackDelegate frameSizeEditWindowChangedDelegate_;
		private static CallbackDelegate canBeAspectRatioFixedChangedDelegate_;
		private static CallbackDelegate hasEditedChangedDelegate_;
		public GWFrameSizeSettingWindowPresentationModelLink(IntPtr presentationModel)
			: base(presentationModel)
		{ }

		public unsafe static void InstallConstructedDelegate(CallbackDelegate  @delegate)
		{
			constructedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallConstructedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallDestructingDelegate(CallbackDelegate  @delegate)
		{
			destructingDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallDestructingDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallFrameSizesChangedDelegate(CallbackDelegate  @delegate)
		{
			frameSizesChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallFrameSizesChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallSelectedIndexChangedDelegate(CallbackDelegate  @delegate)
		{
			selectedIndexChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallSelectedIndexChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallFrameSizeEditWindowChangedDelegate(CallbackDelegate  @delegate)
		{
			frameSizeEditWindowChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallFrameSizeEditWindowChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallCanBeAspectRatioFixedChangedDelegate(CallbackDelegate  @delegate)
		{
			canBeAspectRatioFixedChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallCanBeAspectRatioFixedChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallHasEditedChangedDelegate(CallbackDelegate  @delegate)
		{
			hasEditedChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallHasEditedChangedDelegate(fpointer.ToPointer());
		}

		private GWFrameSizeSettingWindowPresentationModel GWFrameSizeSettingWindowModel
		{
			get { return ModelAs<GWFrameSizeSettingWindowPresentationModel>(); }
		}

		public bool CanBeAspectRatioFixed
		{
			get { return GWFrameSizeSettingWindowModel.CanBeAspectRatioFixed; }
		}

		public GWFrameSizeEditWindowPresentationModelLink FrameSizeEditWindow
		{
			get { return LinkOf<GWFrameSizeEditWindowPresentationModelLink>(GWFrameSizeSettingWindowModel.FrameSizeEditWindow); }
			// The getter wraps with LinkOf, and the setter unwraps the assigned link with ModelOf
			// before storing it in the model.
			set { GWFrameSizeSettingWindowModel.FrameSizeEditWindow = ModelOf<GWFrameSizeEditWindowPresentationModel>(value); }
		}

		public ObservableCollection<GWFrameSizeInfoPresentationModelLink> FrameSizes
		{
			// Each read builds a new snapshot collection, so edits made to it reach the model only
			// if the collection is assigned back through the setter.
			get { return new ObservableCollection<GWFrameSizeInfoPresentationModelLink>(GWFrameSizeSettingWindowModel.FrameSizes.Select(LinkOf<GWFrameSizeInfoPresentationModelLink>)); }
			// Each link is converted back with ModelOf, and ToList materialises the result before
			// assignment, so the model receives a finished list rather than a lazy query over the
			// caller's collection. Assigning null makes Select throw ArgumentNullException before
			// the model is touched.
			set { GWFrameSizeSettingWindowModel.FrameSizes = value.Select(ModelOf<GWFrameSizeInfoPresentationModel>).ToList(); }
		}

		public bool HasEdited
		{
			get { return GWFrameSizeSettingWindowModel.HasEdited; }
			set { GWFrameSizeSettingWindowModel.HasEdited = value; }
		}

		public int SelectedIndex
		{
			get { return GWFrameSizeSettingWindowModel.SelectedIndex; }
			// No bounds check here; a value such as -1 or one past the last index goes to the
			// model unchanged.
			set { GWFrameSizeSettingWindowModel.SelectedIndex = value; }
		}

		public void Add()
		{
			// Add, Edit and Remove take no arguments and change neither SelectedIndex nor
			// FrameSizes in this class; all effects come from the model.
			GWFrameSizeSettingWindowModel.Add();
		}

		public void Edit()
		{
			GWFrameSizeSettingWindowModel.Edit();
		}

		public void Remove()
		{
			GWFrameSizeSettingWindowModel.Remove();
		}

		public void Commit()
		{
			// Commit and Cancel only forward; this class does not reset HasEdited after either
			// one.
			GWFrameSizeSettingWindowModel.Commit();
		}

		public void Cancel()
		{
			GWFrameSizeSettingWindowModel.Cancel();
		}

		public void OpenFrameSizeEditWindow()
		{
			GWFrameSizeSettingWindowModel.OpenFrameSizeEditWindow();
		}
	}
}
