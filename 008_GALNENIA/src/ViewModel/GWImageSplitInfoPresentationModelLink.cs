/*
 * Wraps a native image-split info model for the UI, exposing a read-only Name and IconName. Static
 * Install methods store each callback delegate in a static field before registering its function
 * pointer with native code. This keeps each delegate alive while native code may call it.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
	public partial class GWImageSplitInfoPresentationModelLink	: ObjectPresentationModelLink
	{
        //コールバックデリゲートのキャッシュ
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Static cache shared by all instances; calling an Install method again replaces the
        /// stored delegate.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate nameChangedDelegate_;
		private static CallbackDelegate iconNameChangedDelegate_;
		public GWImageSplitInfoPresentationModelLink(IntPtr presentationModel)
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

		public unsafe static void InstallNameChangedDelegate(CallbackDelegate  @delegate)
		{
			nameChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallNameChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallIconNameChangedDelegate(CallbackDelegate  @delegate)
		{
			iconNameChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallIconNameChangedDelegate(fpointer.ToPointer());
		}

		private GWImageSplitInfoPresentationModel GWImageSplitInfoModel
		{
			get { return ModelAs<GWImageSplitInfoPresentationModel>(); }
		}

		public string IconName
		{
			// IconName comes from the model as a plain string; this link does not resolve it to an
			// image.
			get { return GWImageSplitInfoModel.IconName; }
		}

		public string Name
		{
			// No setter, so the UI cannot rename a split through this link.
			get { return GWImageSplitInfoModel.Name; }
		}
	}
}
