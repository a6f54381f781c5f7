/*
 * Connects native margin-length view models to managed links and hands four side-change callbacks
 * plus the construction and destruction callbacks to native code. LinkFrom maps a native pointer
 * to its managed link through the model's callback data. The installers root each delegate
 * in a static field and pass its unmanaged pointer to the Module1 installer named after it.
 */
using System;

namespace GALNENIA.ViewModel
{
	unsafe public class MarginLength100mmPresentationModelLink : ObjectPresentationModelLink
	{
		/// <summary>
		/// The static field keeps each delegate alive. Without it, the garbage collector could free
		/// a delegate whose pointer native code still calls.
		/// </summary>
		static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate leftChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate topChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate rightChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate bottomChangedDelegate_;

		public MarginLength100mmPresentationModelLink( System.IntPtr presentationModel)
			:base( presentationModel)
		{

		}

		public static MarginLength100mmPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<MarginLength100mmPresentationModelLink>(presentationModel);
		}

		public static void InstallConstructedDelegate( CallbackDelegate @delegate)
		{
			constructedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginLength100mmPresentationModelLink_InstallConstructedDelegate(callback.ToPointer());
		}

		public static void InstallDestructingDelegate( CallbackDelegate @delegate)
		{
			destructingDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginLength100mmPresentationModelLink_InstallDestructingDelegate(callback.ToPointer());
		}

		public static void InstallLeftChangedDelegate( CallbackDelegate @delegate)
		{
			leftChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginLength100mmPresentationModelLink_InstallLeftChangedDelegate(callback.ToPointer());
		}

		public static void InstallTopChangedDelegate( CallbackDelegate @delegate)
		{
			topChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginLength100mmPresentationModelLink_InstallTopChangedDelegate(callback.ToPointer());
		}

		public static void InstallRightChangedDelegate( CallbackDelegate @delegate)
		{
			rightChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.MarginLength100mmPresentationModelLink_InstallRightChangedDelegate(callback.ToPointer());
		}

		public static void InstallBottomChangedDelegate( CallbackDelegate @delegate)
		{
			bottomChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			// The four side installers map left, top, right and bottom to gbw, gbx, gby and gbz in
			// that order.
			Module1.MarginLength100mmPresentationModelLink_InstallBottomChangedDelegate(callback.ToPointer());
		}

		private galnenia.view_model.MarginLength100mmPresentationModel MarginModel
		{
			get { return ModelAs<galnenia.view_model.MarginLength100mmPresentationModel>(); }
		}

		public Length100mmPresentationModelLink Left
		{
			get { return LinkOf<Length100mmPresentationModelLink>(MarginModel.Left); }
			set { MarginModel.Left = ModelOf<galnenia.view_model.Length100mmPresentationModel>(value); }
		}

		public Length100mmPresentationModelLink Top
		{
			get { return LinkOf<Length100mmPresentationModelLink>(MarginModel.Top); }
			set { MarginModel.Top = ModelOf<galnenia.view_model.Length100mmPresentationModel>(value); }
		}

		public Length100mmPresentationModelLink Right
		{
			get { return LinkOf<Length100mmPresentationModelLink>(MarginModel.Right); }
			set { MarginModel.Right = ModelOf<galnenia.view_model.Length100mmPresentationModel>(value); }
		}

		public Length100mmPresentationModelLink Bottom
		{
			get { return LinkOf<Length100mmPresentationModelLink>(MarginModel.Bottom); }
			set { MarginModel.Bottom = ModelOf<galnenia.view_model.Length100mmPresentationModel>(value); }
		}
	}
}
