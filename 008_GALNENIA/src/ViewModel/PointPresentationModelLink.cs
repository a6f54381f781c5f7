/*
 * Wraps a native point model: either one handed in as a pointer, or one the link builds itself and
 * must end when it is disposed. The callback data is kept in a field of this class and is also
 * passed to the base. The static Install methods keep callbacks alive for native code.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel {
	public partial class PointPresentationModelLink : ObjectPresentationModelLink {
		/// <summary>
		/// Holds the value last set through CallbackData. The getter returns this copy, not the
		/// base's value.
		/// </summary>
		private IntPtr callbackData_;
		/// <summary>
		/// True only after the parameterless constructor. Dispose clears it, so the owned model is
		/// ended at most once.
		/// </summary>
		private bool ownsModel_;
		private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate makeAllPropertiesDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate xChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate yChangedDelegate_;

		public PointPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

		/// <summary>
		/// The parameterless form (006's <c>new PointViewModel()</c>) makes a model of its own, which
		/// the link ends when it is disposed.
		/// </summary>
		public PointPresentationModelLink() : base() {
			// presentationModel_ is set after base() has run, taking the Pointer of the newly made
			// model.
			presentationModel_ = new galnenia.view_model.PointPresentationModel().Pointer;
			ownsModel_ = true;
		}

		/// <summary>
		/// Ends the model the link made itself; on finalization without its callbacks.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (ownsModel_) {
				// The flag is cleared before EndOwnedModel is called, so a repeated Dispose skips
				// this branch. The pointer is passed as a 64-bit integer together with the
				// disposing flag.
				ownsModel_ = false;
				EndOwnedModel(presentationModel_.ToInt64(), disposing);
			}
			// Runs after the owned model has been ended, and also when the link never owned one.
			base.Dispose(disposing);
		}

		public override IntPtr CallbackData {
			get {
				return callbackData_;
			}

			set {
				callbackData_ = value;
				base.CallbackData = value;
			}
		}

		public unsafe static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			constructedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PointPresentationModelLinkNative.installConstructedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			destructingDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PointPresentationModelLinkNative.installDestructingDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Only keeps the delegate in its static field. Unlike the other Install methods, it makes
		/// no function pointer and registers nothing with native code.
		/// </summary>
		public unsafe static void InstallMakeAllPropertiesDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			makeAllPropertiesDelegate_ = @delegate;
		}

		public unsafe static void InstallXChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			xChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PointPresentationModelLinkNative.installXChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallYChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			yChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PointPresentationModelLinkNative.installYChangedDelegate(delegatePointer.ToPointer());
		}

	}
}
