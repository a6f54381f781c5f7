/*
 * Wraps a native length model for the UI, exposing its Text as a read-write string. Static Install
 * methods cache each callback delegate and then register its function pointer natively. The cache
 * keeps each delegate alive while native code holds the pointer.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
	public partial class Length100mmPresentationModelLink	: ObjectPresentationModelLink
	{
        //コールバックデリゲートのキャッシュ
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Static, shared by all instances, including the min and max bound links of the
        /// frame-settings area.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
		private static CallbackDelegate textChangedDelegate_;
		public Length100mmPresentationModelLink(IntPtr presentationModel)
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

		public unsafe static void InstallTextChangedDelegate(CallbackDelegate  @delegate)
		{
			textChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallTextChangedDelegate(fpointer.ToPointer());
		}

		private Length100mmPresentationModel Length100mmModel
		{
			get { return ModelAs<Length100mmPresentationModel>(); }
		}

		public string Text
		{
			get { return Length100mmModel.Text; }
			// The text is passed to the model unparsed, so no unit conversion or range check
			// happens here.
			set { Length100mmModel.Text = value; }
		}
	}
}
