/*
 * Exposes a native right-click menu model with an IsShow flag, a show position, a list of menu
 * items and a SelectMenu call. The static Install methods register callbacks with native code. The
 * properties convert between models and link wrappers with LinkOf and ModelOf, reading the model
 * through RightClickMenuModel on each access.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALNENIA.ViewModel {
	/// <summary>
	/// Derives from VisualPresentationModelLink, unlike the other links here, which derive from
	/// ViewPresentationModelLink or ObjectPresentationModelLink.
	/// </summary>
	public class RightClickMenuPresentationModelLink : VisualPresentationModelLink {
		/// <summary>
		/// Static, so the delegates stay reachable while native code holds their pointers, with one
		/// delegate per callback for the whole class.
		/// </summary>
		private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate isShowChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate showPosition_gunitChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate menuListChangedDelegate_;

		public RightClickMenuPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

		public unsafe static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			constructedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			RightClickMenuPresentationModelLinkNative.installConstructedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			destructingDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			RightClickMenuPresentationModelLinkNative.installDestructingDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallIsShowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			isShowChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			RightClickMenuPresentationModelLinkNative.installIsShowChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallShowPosition_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			showPosition_gunitChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			RightClickMenuPresentationModelLinkNative.installShowPosition_gunitChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallMenuListChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			menuListChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			RightClickMenuPresentationModelLinkNative.installMenuListChangedDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Looked up from the base on each access and never cached.
		/// </summary>
		private RightClickMenuPresentationModel RightClickMenuModel
		{
			get { return ModelAs<RightClickMenuPresentationModel>(); }
		}

		public bool IsShow
		{
			get { return RightClickMenuModel.IsShow; }
			set { RightClickMenuModel.IsShow = value; }
		}

		public PointDoublePresentationModelLink ShowPosition_gunit
		{
			// Wraps the model's point in a PointDoublePresentationModelLink. The setter stores the
			// unwrapped model.
			get { return LinkOf<PointDoublePresentationModelLink>(RightClickMenuModel.ShowPosition_gunit); }
			set { RightClickMenuModel.ShowPosition_gunit = ModelOf<PointDoublePresentationModel>(value); }
		}

		public ObservableCollection<MenuItemPresentationModelLink> MenuList
		{
			// Each read returns a new collection of freshly wrapped items, so changes to it reach
			// the model only by assigning the collection back.
			get { return new ObservableCollection<MenuItemPresentationModelLink>(RightClickMenuModel.MenuList.Select(LinkOf<MenuItemPresentationModelLink>)); }
			// Assigning null stores an empty list instead of throwing. Any other value is mapped
			// item by item with ModelOf into a new List.
			set { RightClickMenuModel.MenuList = value == null ? new List<MenuItemPresentationModel>() : value.Select(ModelOf<MenuItemPresentationModel>).ToList(); }
		}

		/// <summary>
		/// Passes the integer straight to the model, with no range check on type here.
		/// </summary>
		public void SelectMenu(int type)
		{
			RightClickMenuModel.SelectMenu(type);
		}
	}
}
