/*
 * Binds native layout-type-info view models to managed links and passes six managed callbacks into
 * native code. LinkFrom resolves a native pointer to its managed link through the model's callback
 * data. Each Install method roots its delegate in a static field before passing an unmanaged
 * pointer to the Module1 function named after it.
 */
using System;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
	unsafe public class LayoutTypeInfoPresentationModelLink : ObjectPresentationModelLink
	{
		/// <summary>
		/// Static, so one delegate per callback kind serves every instance of this class. The field
		/// keeps the delegate alive for as long as native code may call through its pointer.
		/// </summary>
		static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate typeChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate isOperationChangedDelegate_;
		static ObjectPresentationModelLink.CallbackDelegate isSeparatorChangedDelegate_;

		public LayoutTypeInfoPresentationModelLink( System.IntPtr presentationModel)
			:base( presentationModel)
		{

		}

		public static LayoutTypeInfoPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<LayoutTypeInfoPresentationModelLink>(presentationModel);
		}

		public static void InstallConstructedDelegate( CallbackDelegate @delegate)
		{
			constructedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutTypeInfoPresentationModelLink_InstallConstructedDelegate(callback.ToPointer());
		}

		public static void InstallDestructingDelegate( CallbackDelegate @delegate)
		{
			destructingDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutTypeInfoPresentationModelLink_InstallDestructingDelegate(callback.ToPointer());
		}

		public static void InstallTypeChangedDelegate( CallbackDelegate @delegate)
		{
			typeChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutTypeInfoPresentationModelLink_InstallTypeChangedDelegate(callback.ToPointer());
		}

		public static void InstallNameChangedDelegate( CallbackDelegate @delegate)
		{
			nameChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutTypeInfoPresentationModelLink_InstallNameChangedDelegate(callback.ToPointer());
		}

		public static void InstallIsOperationChangedDelegate( CallbackDelegate @delegate)
		{
			isOperationChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			Module1.LayoutTypeInfoPresentationModelLink_InstallIsOperationChangedDelegate(callback.ToPointer());
		}

		public static void InstallIsSeparatorChangedDelegate( CallbackDelegate @delegate)
		{
			isSeparatorChangedDelegate_ = @delegate;
			var callback = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
			// A null delegate clears isSeparatorChangedDelegate_ and then makes
			// GetFunctionPointerForDelegate throw, so its Module1 installer is not called.
			Module1.LayoutTypeInfoPresentationModelLink_InstallIsSeparatorChangedDelegate(callback.ToPointer());
		}

		private LayoutTypeInfoPresentationModel LayoutTypeInfoModel
		{
			get { return ModelAs<LayoutTypeInfoPresentationModel>(); }
		}

		public bool IsOperation
		{
			get { return LayoutTypeInfoModel.IsOperation; }
			set { LayoutTypeInfoModel.IsOperation = value; }
		}

		public bool IsSeparator
		{
			get { return LayoutTypeInfoModel.IsSeparator; }
			set { LayoutTypeInfoModel.IsSeparator = value; }
		}

		public string Name
		{
			get { return LayoutTypeInfoModel.Name; }
			set { LayoutTypeInfoModel.Name = value; }
		}

		public int Type
		{
			get { return LayoutTypeInfoModel.Type; }
			set { LayoutTypeInfoModel.Type = value; }
		}
	}
}
