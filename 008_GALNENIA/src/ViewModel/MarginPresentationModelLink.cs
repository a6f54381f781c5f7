/*
 * Bridges native margin view models to managed link objects and gives native code six managed
 * callbacks. LinkFrom recovers the managed link from a native pointer through the model's callback
 * data. Each installer keeps its delegate in a static field before sending its unmanaged pointer
 * to the Module1 installer named after it.
 */
using System;

namespace GALNENIA.ViewModel
{
	unsafe public partial class MarginPresentationModelLink : ObjectPresentationModelLink
	{
		/// <summary>
		/// These fields mirror those of MarginLength100mmPresentationModelLink but belong to this
		/// class. Installing here does not touch that class's delegates.
		/// </summary>
		static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate leftChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate topChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate rightChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate bottomChangedDelegate_;

		public MarginPresentationModelLink( System.IntPtr presentationModel)
			:base( presentationModel)
		{

		}

		public static MarginPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<MarginPresentationModelLink>(presentationModel);
		}

		public static void InstallConstructedDelegate( CallbackDelegate @delegate)
		{
			constructedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginPresentationModelLink_InstallConstructedDelegate(callback.ToPointer());
		}

		public static void InstallDestructingDelegate( CallbackDelegate @delegate)
		{
			destructingDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginPresentationModelLink_InstallDestructingDelegate(callback.ToPointer());
		}

		public static void InstallLeftChangedDelegate( CallbackDelegate @delegate)
		{
			leftChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginPresentationModelLink_InstallLeftChangedDelegate(callback.ToPointer());
		}

		public static void InstallTopChangedDelegate( CallbackDelegate @delegate)
		{
			topChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginPresentationModelLink_InstallTopChangedDelegate(callback.ToPointer());
		}

		public static void InstallRightChangedDelegate( CallbackDelegate @delegate)
		{
			rightChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginPresentationModelLink_InstallRightChangedDelegate(callback.ToPointer());
		}

		public static void InstallBottomChangedDelegate( CallbackDelegate @delegate)
		{
			bottomChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			// Left, top, right and bottom go to gck, gcl, gcm and gcn respectively.
			Module1.MarginPresentationModelLink_InstallBottomChangedDelegate(callback.ToPointer());
		}

		private galnenia.view_model.MarginPresentationModel MarginModel
		{
			get { return ModelAs<galnenia.view_model.MarginPresentationModel>(); }
		}

		public int Left
		{
			get { return MarginModel.Left; }
			set { MarginModel.Left = value; }
		}

		public int Top
		{
			get { return MarginModel.Top; }
			set { MarginModel.Top = value; }
		}

		public int Right
		{
			get { return MarginModel.Right; }
			set { MarginModel.Right = value; }
		}

		public int Bottom
		{
			get { return MarginModel.Bottom; }
			set { MarginModel.Bottom = value; }
		}
	}
}
