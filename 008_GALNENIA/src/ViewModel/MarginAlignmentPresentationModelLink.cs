/*
 * Links native margin-alignment view models to managed wrappers and installs six managed callbacks
 * on the native side. LinkFrom turns a native pointer into its managed link via the model's
 * callback data. Each installer first roots its delegate in a static field, then passes the
 * delegate's unmanaged pointer to its own Module1 function, named after it.
 */
using System;

namespace GALNENIA.ViewModel
{
	unsafe public partial class MarginAlignmentPresentationModelLink : ObjectPresentationModelLink
	{
		/// <summary>
		/// Each delegate is held in a static field because an unmanaged pointer from
		/// GetFunctionPointerForDelegate stays valid only while the delegate is reachable.
		/// </summary>
		static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate idChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate isEnableChangeImageRectLeftChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate isEnableChangeImageRectTopChangedDelegate_;

		public MarginAlignmentPresentationModelLink( System.IntPtr presentationModel)
			:base( presentationModel)
		{

		}

		public static MarginAlignmentPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<MarginAlignmentPresentationModelLink>(presentationModel);
		}

		public static void InstallConstructedDelegate( CallbackDelegate @delegate)
		{
			constructedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginAlignmentPresentationModelLink_InstallConstructedDelegate(callback.ToPointer());
		}

		public static void InstallDestructingDelegate( CallbackDelegate @delegate)
		{
			destructingDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginAlignmentPresentationModelLink_InstallDestructingDelegate(callback.ToPointer());
		}

		public static void InstallIdChangedDelegate( CallbackDelegate @delegate)
		{
			idChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginAlignmentPresentationModelLink_InstallIdChangedDelegate(callback.ToPointer());
		}

		public static void InstallNameChangedDelegate( CallbackDelegate @delegate)
		{
			nameChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginAlignmentPresentationModelLink_InstallNameChangedDelegate(callback.ToPointer());
		}

		public static void InstallIsEnableChangeImageRectLeftChangedDelegate( CallbackDelegate @delegate)
		{
			isEnableChangeImageRectLeftChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginAlignmentPresentationModelLink_InstallIsEnableChangeImageRectLeftChangedDelegate(callback.ToPointer());
		}

		public static void InstallIsEnableChangeImageRectTopChangedDelegate( CallbackDelegate @delegate)
		{
			isEnableChangeImageRectTopChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			// Re-installing replaces isEnableChangeImageRectTopChangedDelegate_, so only the
			// latest delegate stays referenced from this class.
			Module1.MarginAlignmentPresentationModelLink_InstallIsEnableChangeImageRectTopChangedDelegate(callback.ToPointer());
		}

		private galnenia.view_model.MarginAlignmentPresentationModel MarginAlignmentModel
		{
			get { return ModelAs<galnenia.view_model.MarginAlignmentPresentationModel>(); }
		}

		public int Id
		{
			get { return MarginAlignmentModel.Id; }
		}

		public string Name
		{
			get { return MarginAlignmentModel.Name; }
		}

		public bool IsEnableChangeImageRectLeft
		{
			get { return MarginAlignmentModel.IsEnableChangeImageRectLeft; }
			set { MarginAlignmentModel.IsEnableChangeImageRectLeft = value; }
		}

		public bool IsEnableChangeImageRectTop
		{
			get { return MarginAlignmentModel.IsEnableChangeImageRectTop; }
			set { MarginAlignmentModel.IsEnableChangeImageRectTop = value; }
		}
	}
}
