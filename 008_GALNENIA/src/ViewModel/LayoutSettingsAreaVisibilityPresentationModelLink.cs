/*
 * Connects native layout-settings visibility view models to managed link objects and passes
 * managed callbacks into native code through Module1. LinkFrom maps a native presentation-model
 * pointer back to its managed link through the model's callback data. Each static
 * Install method stores its delegate in a static field, converts it to an unmanaged function
 * pointer and passes that pointer to its own Module1 function, named after the link and the
 * installer. The static fields
 * are shared by all instances, and a native entry only gets its pointer once the matching Install
 * method has run.
 */
using System;
using System.Windows;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
	/// <summary>
	/// Marked unsafe because LinkFrom takes raw native pointers and does byte arithmetic on them.
	/// </summary>
	unsafe public class LayoutSettingsAreaVisibilityPresentationModelLink : ObjectPresentationModelLink
	{
		/// <summary>
		/// These static fields hold the only lasting managed reference to each installed delegate.
		/// Marshal.GetFunctionPointerForDelegate does not keep its delegate alive, so without the
		/// field the garbage collector could reclaim the delegate while native code still holds the
		/// pointer.
		/// </summary>
		static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate isCenterAlignmentsEnabledChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate centerAlignmentsVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate moveImageSlotVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate registerLayoutVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate applyingAllPagesVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate imagePositionAndMarginVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate positionAndSizePanelVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate marginPanelVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate slotMoveAndResizeForRollPaperVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate slotMoveAndResizeForCutPaperVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate applyingAllImageSlotsVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate aspectRatioFixedVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate registrationMarksVisibilityChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate blackBlankAreaVisibilityChangedDelegate_;

		/// <summary>
		/// Adds nothing beyond handing the native pointer to the base class. No delegate is
		/// installed and no lookup is made here.
		/// </summary>
		public LayoutSettingsAreaVisibilityPresentationModelLink( System.IntPtr presentationModel)
			:base( presentationModel)
		{

		}

		/// <summary>
		/// Returns null for a null pointer. Otherwise it returns the object that
		/// ReferencesHandle.GetSecond gives for the handle, cast to this class.
		/// </summary>
		public static LayoutSettingsAreaVisibilityPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<LayoutSettingsAreaVisibilityPresentationModelLink>(presentationModel);
		}

		/// <summary>
		/// Every installer follows the same three steps: keep the delegate, get its unmanaged
		/// pointer, and pass it to a Module1 function. Here that function is
		/// Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallConstructedDelegate.
		/// </summary>
		public static void InstallConstructedDelegate( CallbackDelegate @delegate)
		{
			// The field is assigned before the pointer is made, so the delegate is already rooted
			// when native code receives it. A second call replaces the field, and this class then
			// holds only the newest delegate.
			constructedDelegate_ = @delegate;
			// A null delegate makes this call throw ArgumentNullException after the field has
			// already been cleared to null, so the Module1 function is never reached.
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			// ToPointer yields the void* that the Module1 functions take.
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallConstructedDelegate(callback.ToPointer());
		}

		public static void InstallDestructingDelegate( CallbackDelegate @delegate)
		{
			destructingDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			// The Module1 function differs for every installer and must stay paired with its own
			// field.
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallDestructingDelegate(callback.ToPointer());
		}

		public static void InstallIsCenterAlignmentsEnabledChangedDelegate( CallbackDelegate @delegate)
		{
			isCenterAlignmentsEnabledChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallIsCenterAlignmentsEnabledChangedDelegate(callback.ToPointer());
		}

		public static void InstallCenterAlignmentsVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			centerAlignmentsVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallCenterAlignmentsVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallMoveImageSlotVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			moveImageSlotVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallMoveImageSlotVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallRegisterLayoutVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			registerLayoutVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallRegisterLayoutVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallApplyingAllPagesVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			applyingAllPagesVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallApplyingAllPagesVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallImagePositionAndMarginVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			imagePositionAndMarginVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallImagePositionAndMarginVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallPositionAndSizePanelVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			positionAndSizePanelVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallPositionAndSizePanelVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallMarginPanelVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			marginPanelVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallMarginPanelVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallSlotMoveAndResizeForRollPaperVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			slotMoveAndResizeForRollPaperVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallSlotMoveAndResizeForRollPaperVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallSlotMoveAndResizeForCutPaperVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			slotMoveAndResizeForCutPaperVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallSlotMoveAndResizeForCutPaperVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallApplyingAllImageSlotsVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			applyingAllImageSlotsVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallApplyingAllImageSlotsVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallAspectRatioFixedVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			aspectRatioFixedVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallAspectRatioFixedVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallRegistrationMarksVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			registrationMarksVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallRegistrationMarksVisibilityChangedDelegate(callback.ToPointer());
		}

		public static void InstallBlackBlankAreaVisibilityChangedDelegate( CallbackDelegate @delegate)
		{
			blackBlankAreaVisibilityChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			// The last installer uses fwq. Sixteen fields pair with the sixteen functions fwb
			// through fwq, and each pointer goes to exactly one of them.
			Module1.LayoutSettingsAreaVisibilityPresentationModelLink_InstallBlackBlankAreaVisibilityChangedDelegate(callback.ToPointer());
		}

		private LayoutSettingsAreaVisibilityPresentationModel LayoutSettingsAreaVisibilityModel
		{
			get { return ModelAs<LayoutSettingsAreaVisibilityPresentationModel>(); }
		}

		public Visibility ApplyingAllImageSlotsVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.ApplyingAllImageSlotsVisibility; }
		}

		public Visibility ApplyingAllPagesVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.ApplyingAllPagesVisibility; }
		}

		public Visibility AspectRatioFixedVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.AspectRatioFixedVisibility; }
		}

		public Visibility BlackBlankAreaVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.BlackBlankAreaVisibility; }
		}

		public Visibility CenterAlignmentsVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.CenterAlignmentsVisibility; }
		}

		public Visibility ImagePositionAndMarginVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.ImagePositionAndMarginVisibility; }
		}

		public bool IsCenterAlignmentsEnabled
		{
			get { return LayoutSettingsAreaVisibilityModel.IsCenterAlignmentsEnabled; }
		}

		public Visibility MarginPanelVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.MarginPanelVisibility; }
		}

		public Visibility MoveImageSlotVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.MoveImageSlotVisibility; }
		}

		public Visibility PositionAndSizePanelVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.PositionAndSizePanelVisibility; }
		}

		public Visibility RegisterLayoutVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.RegisterLayoutVisibility; }
		}

		public Visibility RegistrationMarksVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.RegistrationMarksVisibility; }
		}

		public Visibility SlotMoveAndResizeForCutPaperVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.SlotMoveAndResizeForCutPaperVisibility; }
		}

		public Visibility SlotMoveAndResizeForRollPaperVisibility
		{
			get { return (Visibility)LayoutSettingsAreaVisibilityModel.SlotMoveAndResizeForRollPaperVisibility; }
		}
	}
}
