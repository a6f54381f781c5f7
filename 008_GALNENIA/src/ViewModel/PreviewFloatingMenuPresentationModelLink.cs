/*
 * Connects a native presentation model to managed code through callbacks. The class holds no
 * instance state of its own, only a constructor and static Install methods. Each Install method
 * keeps the given delegate in a static field, converts it with
 * Marshal.GetFunctionPointerForDelegate, and passes the pointer as a void* to the matching entry
 * of PreviewFloatingMenuPresentationModelLinkNative. Once a callback is installed, native code can
 * call into managed code through its pointer for as long as the static field holds the delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel {
	public partial class PreviewFloatingMenuPresentationModelLink : ViewPresentationModelLink {
		/// <summary>
		/// One static field per callback, nineteen in all, each holding the delegate from its
		/// Install method so the garbage collector cannot reclaim it while native code keeps the
		/// function pointer. The fields are static, so all instances share them, and installing
		/// again overwrites the previous delegate.
		/// </summary>
		private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate displayAreaRectChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate dstRectChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate paperSizeItemsChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate selectedPaperSizeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate turnDirectionChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate isInscribeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate paperSizeSettingWindowChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate isVisibleChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate canSetImageSlotSizeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate canSwitchInscribeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate canTrimChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate canRotateChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate trimSettingWindowChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate gwImageEditWindowChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate addImageSlotVisibilityChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate slotSizeSettingVisibilityChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate switchInscribeVisibilityChangedDelegate_;

		/// <summary>
		/// Takes a pointer to an existing native model and passes it to ViewPresentationModelLink
		/// without keeping a copy.
		/// </summary>
		public PreviewFloatingMenuPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

		/// <summary>
		/// Order matters here: the static field is set before the pointer is created and passed on,
		/// so the delegate is already held by the time native code has its address.
		/// </summary>
		public unsafe static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			constructedDelegate_ = @delegate;
			// A null delegate throws ArgumentNullException here after the field has been cleared,
			// so the native entry point is not called.
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installConstructedDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Repeats the same three steps for the destructing callback. The Install methods below
		/// differ only in the field they set and the native entry point they call.
		/// </summary>
		public unsafe static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			destructingDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installDestructingDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Every callback uses the same ObjectPresentationModelLink.CallbackDelegate type whatever
		/// slot it fills, so one delegate instance could be installed into several slots. Each slot
		/// keeps its own reference.
		/// </summary>
		public unsafe static void InstallDisplayAreaRectChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			displayAreaRectChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installDisplayAreaRectChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallDstRectChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			dstRectChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installDstRectChangedDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// This class has its own paper-size and inscribe callback fields, separate from the
		/// same-named ones in LayoutSettingsInfoPresentationModelLink, and registers them through a
		/// different native class. Installing one set does not install the other.
		/// </summary>
		public unsafe static void InstallPaperSizeItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			paperSizeItemsChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installPaperSizeItemsChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallSelectedPaperSizeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			selectedPaperSizeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installSelectedPaperSizeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallTurnDirectionChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			turnDirectionChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installTurnDirectionChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallIsInscribeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			isInscribeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installIsInscribeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallPaperSizeSettingWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			paperSizeSettingWindowChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installPaperSizeSettingWindowChangedDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// A second call overwrites the field, so the earlier delegate is no longer held here.
		/// </summary>
		public unsafe static void InstallIsVisibleChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			isVisibleChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installIsVisibleChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallCanSetImageSlotSizeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			canSetImageSlotSizeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installCanSetImageSlotSizeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallCanSwitchInscribeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			canSwitchInscribeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installCanSwitchInscribeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallCanTrimChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			canTrimChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installCanTrimChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallCanRotateChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			canRotateChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installCanRotateChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallTrimSettingWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			trimSettingWindowChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installTrimSettingWindowChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallGwImageEditWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			gwImageEditWindowChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installGwImageEditWindowChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallAddImageSlotVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			addImageSlotVisibilityChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installAddImageSlotVisibilityChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallSlotSizeSettingVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			slotSizeSettingVisibilityChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installSlotSizeSettingVisibilityChangedDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Last of the nineteen. Every static field declared above now has a matching Install
		/// method that registers it with native code.
		/// </summary>
		public unsafe static void InstallSwitchInscribeVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			switchInscribeVisibilityChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			PreviewFloatingMenuPresentationModelLinkNative.installSwitchInscribeVisibilityChangedDelegate(delegatePointer.ToPointer());
		}

	}
}
