/*
 * Wraps a native frame side-effect info model for the UI, exposing only its Name as a read-only
 * value. Static Install methods cache each callback delegate and then register its function
 * pointer with native code. The cached copy stops the delegate from being collected while native
 * code can still call it.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
	public partial class GWFrameSideEffectInfoPresentationModelLink	: ObjectPresentationModelLink
	{
        //コールバックデリゲートのキャッシュ
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Static, so one registration serves all instances; a second Install call replaces the
        /// cached delegate.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate nameChangedDelegate_;
		public GWFrameSideEffectInfoPresentationModelLink(IntPtr presentationModel)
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

		private GWFrameSideEffectInfoPresentationModel GWFrameSideEffectInfoModel
		{
			get { return ModelAs<GWFrameSideEffectInfoPresentationModel>(); }
		}

		public string Name
		{
			// No setter; the name can change only on the model side.
			get { return GWFrameSideEffectInfoModel.Name; }
		}
	}
}
