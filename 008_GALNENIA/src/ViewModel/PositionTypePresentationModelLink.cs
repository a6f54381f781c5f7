/*
 * Links native position-type view models to managed wrappers and installs four managed callbacks
 * in native code. LinkFrom uses the model's callback data to find the link. Each installer roots
 * its delegate statically and passes its unmanaged pointer to the Module1 installer named after it.
 */
using System;

namespace GALNENIA.ViewModel
{
	unsafe public partial class PositionTypePresentationModelLink : ObjectPresentationModelLink
	{
		static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate idChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;

		public PositionTypePresentationModelLink( System.IntPtr presentationModel)
			:base( presentationModel)
		{

		}

		public static PositionTypePresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<PositionTypePresentationModelLink>(presentationModel);
		}

		public static void InstallConstructedDelegate( CallbackDelegate @delegate)
		{
			constructedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.PositionTypePresentationModelLink_InstallConstructedDelegate(callback.ToPointer());
		}

		public static void InstallDestructingDelegate( CallbackDelegate @delegate)
		{
			destructingDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.PositionTypePresentationModelLink_InstallDestructingDelegate(callback.ToPointer());
		}

		public static void InstallIdChangedDelegate( CallbackDelegate @delegate)
		{
			idChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.PositionTypePresentationModelLink_InstallIdChangedDelegate(callback.ToPointer());
		}

		public static void InstallNameChangedDelegate( CallbackDelegate @delegate)
		{
			nameChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			// A null delegate leaves nameChangedDelegate_ null and throws before its Module1 installer is
			// called.
			Module1.PositionTypePresentationModelLink_InstallNameChangedDelegate(callback.ToPointer());
		}

	}
}
