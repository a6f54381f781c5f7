/*
 * Registers the clip-area-info callbacks for construction, destruction and clip rectangle changes
 * with ClrAccessLinker, using the same store-then-convert pattern as the toolbar link. Each
 * delegate is kept in a static field so the garbage collector cannot reclaim it while native code
 * holds only its function pointer.
 */
using GALNENIA.ViewModelLink;
using NativeLayouts;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace GALNENIA.ViewModel
{
    public class ClipAreaInfoPresentationModelLink : ObjectPresentationModelLink
    {
		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClipAreaInfoPresentationModelLink(IntPtr presentationModel)
			: base(presentationModel)
        {
        }
		#endregion

		#region メンバ

		/// <summary>
		/// A null delegate is stored first, then GetFunctionPointerForDelegate throws, so the
		/// linker is never called.
		/// </summary>
		public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ClipAreaInfoPresentationModelLink.constructedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ClipAreaInfoPresentationModelLink_InstallConstructedDelegate(method);
		}

		public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ClipAreaInfoPresentationModelLink.destructingDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ClipAreaInfoPresentationModelLink_InstallDestructingDelegate(method);
		}

		/// <summary>
		/// Clip rectangle change callback, rooted in clipRectChangedDelegate_.
		/// </summary>
		public static void InstallClipRectChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ClipAreaInfoPresentationModelLink.clipRectChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ClipAreaInfoPresentationModelLink_InstallClipRectChangedDelegate(method);
		}

		/// <summary>
		/// Shared by all instances. Reinstalling replaces the delegate held here.
		/// </summary>
		private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate clipRectChangedDelegate_;
		#endregion
    }
}
