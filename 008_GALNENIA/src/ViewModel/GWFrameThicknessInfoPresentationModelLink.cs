/*
 * Wraps a native frame-thickness info model for the UI, exposing a read-only DisplayName and
 * IsCustom flag. Static Install methods cache each callback delegate and then register its
 * function pointer natively. The static reference keeps each delegate from being collected while
 * native code holds the pointer.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
	public partial class GWFrameThicknessInfoPresentationModelLink	: ObjectPresentationModelLink
	{
        //コールバックデリゲートのキャッシュ
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Static fields, so registration applies to every instance of this link type.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate displayNameChangedDelegate_;
		private static CallbackDelegate isCustomChangedDelegate_;
		public GWFrameThicknessInfoPresentationModelLink(IntPtr presentationModel)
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

		public unsafe static void InstallDisplayNameChangedDelegate(CallbackDelegate  @delegate)
		{
			displayNameChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallDisplayNameChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallIsCustomChangedDelegate(CallbackDelegate  @delegate)
		{
			isCustomChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallIsCustomChangedDelegate(fpointer.ToPointer());
		}

		private GWFrameThicknessInfoPresentationModel GWFrameThicknessInfoModel
		{
			get { return ModelAs<GWFrameThicknessInfoPresentationModel>(); }
		}

		public string DisplayName
		{
			// Both properties here lack setters; their values change only on the model side.
			get { return GWFrameThicknessInfoModel.DisplayName; }
		}

		public bool IsCustom
		{
			// Read directly from the model on each access, without caching.
			get { return GWFrameThicknessInfoModel.IsCustom; }
		}
	}
}
