/*
 * Wraps a native center-alignment presentation model for the UI, exposing its Id and Name as
 * read-write pass-throughs. Static Install methods cache each callback delegate in a static field
 * and register its function pointer with native code, caching first so the delegate stays alive
 * while native code can call it.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace GALNENIA.ViewModel
{
	public partial class CenterAlignmentPresentationModelLink	: ObjectPresentationModelLink
	{
        //コールバックデリゲートのキャッシュ
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// These static fields keep the registered delegates reachable for as long as native code
        /// may call through their pointers.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate idChangedDelegate_;
		private static CallbackDelegate nameChangedDelegate_;
		public CenterAlignmentPresentationModelLink(IntPtr presentationModel)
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

		public unsafe static void InstallIdChangedDelegate(CallbackDelegate  @delegate)
		{
			idChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallIdChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallNameChangedDelegate(CallbackDelegate  @delegate)
		{
			nameChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallNameChangedDelegate(fpointer.ToPointer());
		}

		/// <summary>
		/// The model type is written out in full because this file has no using directive for
		/// galnenia.view_model.
		/// </summary>
		private galnenia.view_model.CenterAlignmentPresentationModel CenterAlignmentModel
		{
			get { return ModelAs<galnenia.view_model.CenterAlignmentPresentationModel>(); }
		}

		public int Id
		{
			get { return CenterAlignmentModel.Id; }
			// Writes go straight to the model with no range or duplicate check here.
			set { CenterAlignmentModel.Id = value; }
		}

		public string Name
		{
			get { return CenterAlignmentModel.Name; }
			set { CenterAlignmentModel.Name = value; }
		}
	}
}
