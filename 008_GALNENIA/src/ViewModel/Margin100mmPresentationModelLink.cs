/*
 * Exposes a native margin model whose four sides are each objects in their own right rather than
 * plain numbers. The static Install methods keep callbacks in static fields and pass their
 * function pointers to Margin100mmPresentationModelLinkNative. Each side property converts between
 * the model's length objects and Length100mmPresentationModelLink wrappers with LinkOf and
 * ModelOf.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel {
	/// <summary>
	/// Derives directly from ObjectPresentationModelLink, not from ViewPresentationModelLink as the
	/// settings link does.
	/// </summary>
	public class Margin100mmPresentationModelLink : ObjectPresentationModelLink {
		/// <summary>
		/// The static fields keep the installed delegates reachable while native code holds their
		/// pointers. All instances share them, and installing again overwrites the stored delegate.
		/// </summary>
		private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate leftChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate topChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate rightChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate bottomChangedDelegate_;

		public Margin100mmPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

		/// <summary>
		/// Stores the delegate first, then hands over its function pointer as a void*. A null
		/// delegate throws in GetFunctionPointerForDelegate after the field has been cleared.
		/// </summary>
		public unsafe static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			constructedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			Margin100mmPresentationModelLinkNative.installConstructedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			destructingDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			Margin100mmPresentationModelLinkNative.installDestructingDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallLeftChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			leftChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			Margin100mmPresentationModelLinkNative.installLeftChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallTopChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			topChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			Margin100mmPresentationModelLinkNative.installTopChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallRightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			rightChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			Margin100mmPresentationModelLinkNative.installRightChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallBottomChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			bottomChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			Margin100mmPresentationModelLinkNative.installBottomChangedDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Fetched from the base on every access, so a side read after a change sees the current
		/// model.
		/// </summary>
		private galnenia.view_model.Margin100mmPresentationModel MarginModel {
			get { return ModelAs<galnenia.view_model.Margin100mmPresentationModel>(); }
		}

		/// <summary>
		/// The getter wraps the model's length with LinkOf and the setter unwraps it with ModelOf,
		/// so the model keeps length models, never links. Top, Right and Bottom work the same way.
		/// </summary>
		public Length100mmPresentationModelLink Left {
			get { return LinkOf<Length100mmPresentationModelLink>(MarginModel.Left); }
			set { MarginModel.Left = ModelOf<galnenia.view_model.Length100mmPresentationModel>(value); }
		}

		public Length100mmPresentationModelLink Top {
			get { return LinkOf<Length100mmPresentationModelLink>(MarginModel.Top); }
			set { MarginModel.Top = ModelOf<galnenia.view_model.Length100mmPresentationModel>(value); }
		}

		public Length100mmPresentationModelLink Right {
			get { return LinkOf<Length100mmPresentationModelLink>(MarginModel.Right); }
			set { MarginModel.Right = ModelOf<galnenia.view_model.Length100mmPresentationModel>(value); }
		}

		public Length100mmPresentationModelLink Bottom {
			get { return LinkOf<Length100mmPresentationModelLink>(MarginModel.Bottom); }
			set { MarginModel.Bottom = ModelOf<galnenia.view_model.Length100mmPresentationModel>(value); }
		}
	}
}
