/*
 * Links the toolbar area's presentation model to native code by registering one callback per
 * toolbar event. Each Install method first stores the delegate in its own static field, then
 * converts it with Marshal.GetFunctionPointerForDelegate and passes the raw pointer to the
 * matching ClrAccessLinker entry. The static field keeps the delegate reachable for the garbage
 * collector while only the unmanaged pointer is held elsewhere. Without it the delegate could be
 * collected and the pointer left dangling. The slots are shared by every instance, so installing
 * again replaces the stored delegate for the whole class.
 */
using GALNENIA.ViewModelLink;
using NativeLayouts;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace GALNENIA.ViewModel.Areas
{
    /// <summary>
    /// Instances only hand the presentation model pointer to ViewPresentationModelLink. All
    /// callback state in this class is static, not per instance.
    /// </summary>
    public class ToolBarAreaPresentationModelLink : ViewPresentationModelLink
    {
		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ToolBarAreaPresentationModelLink(IntPtr presentationModel)
			: base(presentationModel)
        {
        }
		#endregion

		#region メンバ

		/// <summary>
		/// Installs the constructed callback. The field is assigned first, so the delegate is
		/// rooted before its pointer leaves managed code. A null delegate leaves the field null,
		/// and GetFunctionPointerForDelegate then throws ArgumentNullException before the linker is
		/// called.
		/// </summary>
		public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.constructedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallConstructedDelegate(method);
		}

		/// <summary>
		/// Same pattern for the destructing callback. Calling it again overwrites
		/// destructingDelegate_, so this class no longer holds the earlier delegate.
		/// </summary>
		public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.destructingDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallDestructingDelegate(method);
		}

		/// <summary>
		/// Registers the IsPageAddEnable change callback. The pointer comes from the delegate just
		/// stored, so the field and the linker entry refer to the same object.
		/// </summary>
		public static void InstallIsPageAddEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isPageAddEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsPageAddEnableChangedDelegate(method);
		}

		/// <summary>
		/// Pairs isPageDeleteEnableChangedDelegate_ with the IsPageDeleteEnable linker entry. When
		/// copying this pattern, keep the field name and the linker call in step.
		/// </summary>
		public static void InstallIsPageDeleteEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isPageDeleteEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsPageDeleteEnableChangedDelegate(method);
		}

		/// <summary>
		/// The AutoArrangeSlot enable and visibility callbacks are registered separately, each with
		/// its own field and linker entry.
		/// </summary>
		public static void InstallIsAutoArrangeSlotEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isAutoArrangeSlotEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsAutoArrangeSlotEnableChangedDelegate(method);
		}

		/// <summary>
		/// Visibility counterpart of the method above. If the two shared one field, installing one
		/// would release the other delegate while native code could still hold its pointer.
		/// </summary>
		public static void InstallIsAutoArrangeSlotVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isAutoArrangeSlotVisibilityChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsAutoArrangeSlotVisibilityChangedDelegate(method);
		}

		/// <summary>
		/// The zoom-out and zoom-in enable callbacks are installed independently, and neither
		/// method touches the other's field.
		/// </summary>
		public static void InstallIsZoomOutEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isZoomOutEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsZoomOutEnableChangedDelegate(method);
		}

		public static void InstallIsZoomInEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isZoomInEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsZoomInEnableChangedDelegate(method);
		}

		/// <summary>
		/// Registers the callback for changes to the zoom preset item list, kept alive through
		/// zoomPresetItemsChangedDelegate_.
		/// </summary>
		public static void InstallZoomPresetItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.zoomPresetItemsChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallZoomPresetItemsChangedDelegate(method);
		}

		/// <summary>
		/// Every event uses the same CallbackDelegate type, so only the linker entry called here
		/// decides which event this delegate serves.
		/// </summary>
		public static void InstallCurrentZoomPresetIDChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.currentZoomPresetIDChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallCurrentZoomPresetIDChangedDelegate(method);
		}

		/// <summary>
		/// Registers the IsFitEnable callback in the same order: store, convert, install.
		/// </summary>
		public static void InstallIsFitEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isFitEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsFitEnableChangedDelegate(method);
		}

		/// <summary>
		/// Each of the four page-direction image-name and tooltip callbacks, Stand and Lied, gets
		/// its own slot, so installing one leaves the other three unchanged.
		/// </summary>
		public static void InstallPageDirectionStandImageNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.pageDirectionStandImageNameChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallPageDirectionStandImageNameChangedDelegate(method);
		}

		/// <summary>
		/// Lied image-name counterpart of the Stand method above.
		/// </summary>
		public static void InstallPageDirectionLiedImageNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.pageDirectionLiedImageNameChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallPageDirectionLiedImageNameChangedDelegate(method);
		}

		/// <summary>
		/// Stand tooltip callback, rooted in pageDirectionStandToolTipChangedDelegate_.
		/// </summary>
		public static void InstallPageDirectionStandToolTipChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.pageDirectionStandToolTipChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallPageDirectionStandToolTipChangedDelegate(method);
		}

		/// <summary>
		/// Lied tooltip callback, rooted in pageDirectionLiedToolTipChangedDelegate_.
		/// </summary>
		public static void InstallPageDirectionLiedToolTipChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.pageDirectionLiedToolTipChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallPageDirectionLiedToolTipChangedDelegate(method);
		}

		/// <summary>
		/// Registers the current page direction ID callback, which is separate from the
		/// page-direction enable callback installed next.
		/// </summary>
		public static void InstallCurrentPageDirectionIDChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.currentPageDirectionIDChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallCurrentPageDirectionIDChangedDelegate(method);
		}

		/// <summary>
		/// Page-direction enable callback, stored before its pointer is handed to the linker.
		/// </summary>
		public static void InstallIsPageDirectionEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isPageDirectionEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsPageDirectionEnableChangedDelegate(method);
		}

		/// <summary>
		/// Preview type has three callbacks, for current ID, visibility and enable, each installed
		/// by its own method and held in its own field.
		/// </summary>
		public static void InstallCurrentPreviewTypeIDChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.currentPreviewTypeIDChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallCurrentPreviewTypeIDChangedDelegate(method);
		}

		/// <summary>
		/// Visibility member of the preview type trio.
		/// </summary>
		public static void InstallIsPreviewTypeVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isPreviewTypeVisibilityChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsPreviewTypeVisibilityChangedDelegate(method);
		}

		/// <summary>
		/// Enable member of the preview type trio.
		/// </summary>
		public static void InstallIsPreviewTypeEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isPreviewTypeEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsPreviewTypeEnableChangedDelegate(method);
		}

		/// <summary>
		/// Previous-page and next-page enable callbacks each have their own slot and linker entry.
		/// </summary>
		public static void InstallIsGotoPreviousPageEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isGotoPreviousPageEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsGotoPreviousPageEnableChangedDelegate(method);
		}

		/// <summary>
		/// Next-page counterpart of the method above.
		/// </summary>
		public static void InstallIsGotoNextPageEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isGotoNextPageEnableChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsGotoNextPageEnableChangedDelegate(method);
		}

		/// <summary>
		/// IsSoftProofing and IsEnableSoftProofing are separate events with separate slots.
		/// Swapping the calls would wire a delegate to the other linker entry.
		/// </summary>
		public static void InstallIsSoftProofingChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isSoftProofingChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsSoftProofingChangedDelegate(method);
		}

		/// <summary>
		/// Stores the delegate for the soft-proofing enable event.
		/// </summary>
		public static void InstallIsEnableSoftProofingChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isEnableSoftProofingChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsEnableSoftProofingChangedDelegate(method);
		}

		/// <summary>
		/// Current page number callback, installed independently of the total page count callback
		/// below.
		/// </summary>
		public static void InstallCurrentPageNumChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.currentPageNumChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallCurrentPageNumChangedDelegate(method);
		}

		/// <summary>
		/// Total page count callback, held in totalPageCountChangedDelegate_.
		/// </summary>
		public static void InstallTotalPageCountChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.totalPageCountChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallTotalPageCountChangedDelegate(method);
		}

		/// <summary>
		/// Nesting visibility callback, following the same store-then-install order.
		/// </summary>
		public static void InstallNestingVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.nestingVisibilityChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallNestingVisibilityChangedDelegate(method);
		}

		/// <summary>
		/// Registers the callback for the display preview scale string event.
		/// </summary>
		public static void InstallDisplayPreviewScaleStringChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.displayPreviewScaleStringChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallDisplayPreviewScaleStringChangedDelegate(method);
		}

		/// <summary>
		/// One event for add/delete visibility, separate from the IsPageAddEnable and
		/// IsPageDeleteEnable callbacks above.
		/// </summary>
		public static void InstallIsPageAddDeleteVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ToolBarAreaPresentationModelLink.isPageAddDeleteVisibilityChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ToolBarAreaPresentationModelLink_InstallIsPageAddDeleteVisibilityChangedDelegate(method);
		}

		/// <summary>
		/// Static slots, one per Install method, each holding the last delegate installed. Nothing
		/// in this class reads them back; they exist only to keep the delegate reachable while
		/// native code holds its function pointer. Each stays null until its Install method runs.
		/// </summary>
		private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isPageAddEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isPageDeleteEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isAutoArrangeSlotEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isAutoArrangeSlotVisibilityChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isZoomOutEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isZoomInEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate zoomPresetItemsChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate currentZoomPresetIDChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isFitEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate pageDirectionStandImageNameChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate pageDirectionLiedImageNameChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate pageDirectionStandToolTipChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate pageDirectionLiedToolTipChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate currentPageDirectionIDChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isPageDirectionEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate currentPreviewTypeIDChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isPreviewTypeVisibilityChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isPreviewTypeEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isGotoPreviousPageEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isGotoNextPageEnableChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isSoftProofingChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isEnableSoftProofingChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate currentPageNumChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate totalPageCountChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate nestingVisibilityChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate displayPreviewScaleStringChangedDelegate_;

		/// <summary>
		/// Last slot. A new event needs a field here plus an Install method that assigns it before
		/// taking the function pointer.
		/// </summary>
		private static ObjectPresentationModelLink.CallbackDelegate isPageAddDeleteVisibilityChangedDelegate_;
		#endregion
    }
}
