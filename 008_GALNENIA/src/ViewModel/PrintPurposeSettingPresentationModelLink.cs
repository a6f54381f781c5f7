/*
 * Connects a native print purpose setting model to its managed link, finding that link from a
 * native pointer and registering creation, teardown and name-change callbacks with native code.
 * Each callback lives in one static field shared by all instances.
 */
using GALNENIA.ViewModel;



namespace GALNENIA.ViewModel
{
	public partial class PrintPurposeSettingPresentationModelLink : ObjectPresentationModelLink
	{
		/// <summary>
		/// Holding the delegates here keeps them from being garbage collected while native code may
		/// still invoke the pointers taken from them.
		/// </summary>
		private static CallbackDelegate constructedDelegate_ = null;
		private static CallbackDelegate destructingDelegate_ = null;
		private static CallbackDelegate nameChangedDelegate_ = null;

		public PrintPurposeSettingPresentationModelLink(System.IntPtr presentationModel)
			: base(presentationModel)
		{ }

		public static PrintPurposeSettingPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrintPurposeSettingPresentationModelLink>(presentationModel);
		}

		public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
		{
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
		/// <summary>
		/// Calling again overwrites the field, so the earlier delegate stays alive only if it is
		/// referenced elsewhere.
		/// </summary>
		public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
		{
			nameChangedDelegate_ = @delegate;
			InstallNameChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
	}
}
