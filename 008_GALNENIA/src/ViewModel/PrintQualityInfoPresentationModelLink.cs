/*
 * Pairs a native print quality info model with its managed link and lets managed code register
 * callbacks for creation, teardown, name changes and enabled-state changes. LinkFrom turns a
 * native pointer into the link through a pairing id. The Install methods pass function pointers
 * for statically held delegates to native code.
 */
using GALNENIA.ViewModel;



namespace GALNENIA.ViewModel
{
	public partial class PrintQualityInfoPresentationModelLink : ObjectPresentationModelLink
	{
		/// <summary>
		/// There is one delegate per event, kept in a static field so it stays reachable after its
		/// pointer is handed out.
		/// </summary>
		private static CallbackDelegate constructedDelegate_ = null;
		private static CallbackDelegate destructingDelegate_ = null;
		private static CallbackDelegate nameChangedDelegate_ = null;
		private static CallbackDelegate isEnabledChangedDelegate_ = null;

		public PrintQualityInfoPresentationModelLink(System.IntPtr presentationModel)
			: base(presentationModel)
		{ }

		public static PrintQualityInfoPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PrintQualityInfoPresentationModelLink>(presentationModel);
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
		public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
		{
			nameChangedDelegate_ = @delegate;
			InstallNameChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
		public static unsafe void InstallIsEnabledChangedDelegate(CallbackDelegate @delegate)
		{
			isEnabledChangedDelegate_ = @delegate;
			InstallIsEnabledChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
	}
}
