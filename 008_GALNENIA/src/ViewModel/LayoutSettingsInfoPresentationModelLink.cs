/*
 * Exposes a native layout-settings presentation model to managed code as a bindable object. The
 * static Install methods each keep the given callback in a static field and give native code an
 * unmanaged function pointer to it, so native code can call back into managed code. The instance
 * properties read and write through LayoutSettingsInfoModel, which gets the typed model from the
 * base class on every access. Object and list properties convert between models and link wrappers
 * with LinkOf and ModelOf. An instance caches nothing, so every value is read from the model at
 * the moment it is asked for.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Linq;
using galnenia.view_model;

namespace GALNENIA.ViewModel {
	/// <summary>
	/// Adds no instance fields of its own. The native model pointer goes straight to the
	/// ViewPresentationModelLink base, and every member below reaches the model through that base.
	/// </summary>
	public class LayoutSettingsInfoPresentationModelLink : ViewPresentationModelLink {
		/// <summary>
		/// Each static field holds the delegate last passed to the matching Install method. A
		/// function pointer made by Marshal.GetFunctionPointerForDelegate does not keep its
		/// delegate alive, so without this reference the garbage collector could reclaim the
		/// delegate while native code still holds the pointer. Because the fields are static, one
		/// delegate per callback is shared by every instance, and a later Install call overwrites
		/// the stored one.
		/// </summary>
		private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate useSettingSlotSizeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate canSetSlotSizeSettingChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate isInscribeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate isCircumscribeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate paperSizeItemsChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate selectedPaperSizeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate useLastSlotSizeChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate unitChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate slotMarginChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate minSlotMarginChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate incrementConstantChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate numberOfDecimalsChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate maxSlotMarginChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate isRegisteredLayoutApplyAllPagesChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate isRegisteredLayoutAddNewPagesChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate useLastLaunchSettingLaunchOtherAppChangedDelegate_;
		private static ObjectPresentationModelLink.CallbackDelegate useSlotSizeSettingLaunchOtherAppChangedDelegate_;

		/// <summary>
		/// Wraps a native model that already exists. This class neither creates nor ends it; the
		/// pointer is left to the base class.
		/// </summary>
		public LayoutSettingsInfoPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

		/// <summary>
		/// The field is assigned before the pointer is made, so the delegate is already held when
		/// native code first gets its address. ToPointer turns the IntPtr into a void*, which is
		/// why every Install method is marked unsafe.
		/// </summary>
		public unsafe static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			constructedDelegate_ = @delegate;
			// A null delegate makes GetFunctionPointerForDelegate throw ArgumentNullException
			// after the static field has already been set to null, and the native entry point is
			// then not called.
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installConstructedDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Follows the same three steps as InstallConstructedDelegate for the destructing slot.
		/// Every Install method below follows this pattern with its own field and its own native
		/// entry point.
		/// </summary>
		public unsafe static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			destructingDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installDestructingDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Registers a change callback. Nothing in this class ever invokes the stored delegate, and
		/// the UseSettingSlotSize setter below only writes to the model, so any call to this
		/// callback comes from code holding the pointer.
		/// </summary>
		public unsafe static void InstallUseSettingSlotSizeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			useSettingSlotSizeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installUseSettingSlotSizeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallCanSetSlotSizeSettingChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			canSetSlotSizeSettingChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installCanSetSlotSizeSettingChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallIsInscribeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			isInscribeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installIsInscribeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallIsCircumscribeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			isCircumscribeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installIsCircumscribeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallPaperSizeItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			paperSizeItemsChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installPaperSizeItemsChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallSelectedPaperSizeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			selectedPaperSizeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installSelectedPaperSizeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallUseLastSlotSizeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			useLastSlotSizeChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installUseLastSlotSizeChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallUnitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			unitChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installUnitChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallSlotMarginChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			slotMarginChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installSlotMarginChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallMinSlotMarginChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			minSlotMarginChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installMinSlotMarginChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallIncrementConstantChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			incrementConstantChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installIncrementConstantChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallNumberOfDecimalsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			numberOfDecimalsChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installNumberOfDecimalsChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallMaxSlotMarginChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			maxSlotMarginChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installMaxSlotMarginChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallIsRegisteredLayoutApplyAllPagesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			isRegisteredLayoutApplyAllPagesChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installIsRegisteredLayoutApplyAllPagesChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallIsRegisteredLayoutAddNewPagesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			isRegisteredLayoutAddNewPagesChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installIsRegisteredLayoutAddNewPagesChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallUseLastLaunchSettingLaunchOtherAppChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			useLastLaunchSettingLaunchOtherAppChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installUseLastLaunchSettingLaunchOtherAppChangedDelegate(delegatePointer.ToPointer());
		}

		public unsafe static void InstallUseSlotSizeSettingLaunchOtherAppChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
			useSlotSizeSettingLaunchOtherAppChangedDelegate_ = @delegate;
			IntPtr delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			LayoutSettingsInfoPresentationModelLinkNative.installUseSlotSizeSettingLaunchOtherAppChangedDelegate(delegatePointer.ToPointer());
		}

		/// <summary>
		/// Calls ModelAs on each access instead of storing the result, so every property below
		/// works on the model the base holds at that moment. The property is private, so callers
		/// see only the link-level properties.
		/// </summary>
		private LayoutSettingsInfoPresentationModel LayoutSettingsInfoModel
		{
			get { return ModelAs<LayoutSettingsInfoPresentationModel>(); }
		}

		/// <summary>
		/// Read-only here: the link gives no way to change this flag, only to read the model's
		/// value.
		/// </summary>
		public bool CanSetSlotSizeSetting
		{
			get { return LayoutSettingsInfoModel.CanSetSlotSizeSetting; }
		}

		/// <summary>
		/// Held as a string, not a number, and read-only. The link passes the model's text through
		/// without parsing it.
		/// </summary>
		public string IncrementConstant
		{
			get { return LayoutSettingsInfoModel.IncrementConstant; }
		}

		/// <summary>
		/// The setters in this class write straight to the model without comparing with the current
		/// value, so assigning the same value twice reaches the model twice.
		/// </summary>
		public bool IsCircumscribe
		{
			get { return LayoutSettingsInfoModel.IsCircumscribe; }
			set { LayoutSettingsInfoModel.IsCircumscribe = value; }
		}

		public bool IsInscribe
		{
			get { return LayoutSettingsInfoModel.IsInscribe; }
			set { LayoutSettingsInfoModel.IsInscribe = value; }
		}

		public bool IsRegisteredLayoutAddNewPages
		{
			get { return LayoutSettingsInfoModel.IsRegisteredLayoutAddNewPages; }
			set { LayoutSettingsInfoModel.IsRegisteredLayoutAddNewPages = value; }
		}

		public bool IsRegisteredLayoutApplyAllPages
		{
			get { return LayoutSettingsInfoModel.IsRegisteredLayoutApplyAllPages; }
			set { LayoutSettingsInfoModel.IsRegisteredLayoutApplyAllPages = value; }
		}

		/// <summary>
		/// Read-only, like MinSlotMargin and IncrementConstant. The link does not check that
		/// SlotMargin falls between these strings.
		/// </summary>
		public string MaxSlotMargin
		{
			get { return LayoutSettingsInfoModel.MaxSlotMargin; }
		}

		public string MinSlotMargin
		{
			get { return LayoutSettingsInfoModel.MinSlotMargin; }
		}

		/// <summary>
		/// The only integer property. Values pass to the model unchecked, so zero or a negative
		/// count reaches the model as given.
		/// </summary>
		public int NumberOfDecimals
		{
			get { return LayoutSettingsInfoModel.NumberOfDecimals; }
			set { LayoutSettingsInfoModel.NumberOfDecimals = value; }
		}

		/// <summary>
		/// Each get builds a new ObservableCollection by wrapping every model item with LinkOf, so
		/// two reads return two different collections. Adding to or removing from a returned
		/// collection does not change the model until the collection is assigned back. For example,
		/// reading three items, appending one to the result and reading again still gives three.
		/// </summary>
		public ObservableCollection<PaperSizeDataPresentationModelLink> PaperSizeItems
		{
			get { return new ObservableCollection<PaperSizeDataPresentationModelLink>(LayoutSettingsInfoModel.PaperSizeItems.Select(LinkOf<PaperSizeDataPresentationModelLink>)); }
			// Turns each link back into its model with ModelOf and stores a new List. A null value
			// makes Select throw ArgumentNullException, whereas
			// RightClickMenuPresentationModelLink.MenuList maps null to an empty list.
			set { LayoutSettingsInfoModel.PaperSizeItems = value.Select(ModelOf<PaperSizeDataPresentationModel>).ToList(); }
		}

		public PaperSizeDataPresentationModelLink SelectedPaperSize
		{
			// Wraps the model's selected item with LinkOf. The setter unwraps with ModelOf, so the
			// model stores models and never link objects.
			get { return LinkOf<PaperSizeDataPresentationModelLink>(LayoutSettingsInfoModel.SelectedPaperSize); }
			set { LayoutSettingsInfoModel.SelectedPaperSize = ModelOf<PaperSizeDataPresentationModel>(value); }
		}

		public string SlotMargin
		{
			get { return LayoutSettingsInfoModel.SlotMargin; }
			set { LayoutSettingsInfoModel.SlotMargin = value; }
		}

		public string Unit
		{
			get { return LayoutSettingsInfoModel.Unit; }
			set { LayoutSettingsInfoModel.Unit = value; }
		}

		public bool UseLastLaunchSettingLaunchOtherApp
		{
			get { return LayoutSettingsInfoModel.UseLastLaunchSettingLaunchOtherApp; }
			set { LayoutSettingsInfoModel.UseLastLaunchSettingLaunchOtherApp = value; }
		}

		public bool UseLastSlotSize
		{
			get { return LayoutSettingsInfoModel.UseLastSlotSize; }
			set { LayoutSettingsInfoModel.UseLastSlotSize = value; }
		}

		public bool UseSettingSlotSize
		{
			get { return LayoutSettingsInfoModel.UseSettingSlotSize; }
			set { LayoutSettingsInfoModel.UseSettingSlotSize = value; }
		}

		public bool UseSlotSizeSettingLaunchOtherApp
		{
			get { return LayoutSettingsInfoModel.UseSlotSizeSettingLaunchOtherApp; }
			set { LayoutSettingsInfoModel.UseSlotSizeSettingLaunchOtherApp = value; }
		}

		/// <summary>
		/// Forwards to the model with no arguments. Afterwards the properties above report whatever
		/// values the model then holds, since nothing is cached here.
		/// </summary>
		public void SetDefaultLayoutSettings()
		{
			LayoutSettingsInfoModel.SetDefaultLayoutSettings();
		}
	}
}
