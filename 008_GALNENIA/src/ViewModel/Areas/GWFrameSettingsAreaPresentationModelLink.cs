/*
 * Exposes a natively backed frame-settings presentation model to the managed UI layer as a link
 * object, and lets startup code register the callbacks through which the native side reports
 * construction, destruction and property changes. Each Install method caches its delegate in a
 * static field and then hands a raw function pointer for it to a native registration call, so
 * callbacks are registered per class, not per instance. Instance properties fetch the typed model
 * through ModelAs on each access. They convert child models to link wrappers with LinkOf and
 * assigned links back with ModelOf, and rebuild collections as fresh ObservableCollection
 * snapshots. The command methods pass straight to the model.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;
using System.Collections.ObjectModel;
using System.Linq;
using galnenia.view_model;

namespace GALNENIA.ViewModel.Areas
{
    public partial class GWFrameSettingsAreaPresentationModelLink : ViewPresentationModelLink
    {
        //コールバックデリゲートのキャッシュ
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Each callback field is static and written only by its Install method. Holding the
        /// delegate here keeps it reachable: a pointer from Marshal.GetFunctionPointerForDelegate
        /// does not by itself stop the garbage collector from reclaiming the delegate, and a native
        /// call through the pointer of a collected delegate would fail.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate isExpandedChangedDelegate_;
        private static CallbackDelegate gwFrameSettingsAreaVisibilityChangedDelegate_;
        private static CallbackDelegate imageSplitsChangedDelegate_;
        private static CallbackDelegate currentImageSplitChangedDelegate_;
        private static CallbackDelegate displayFrameSizesChangedDelegate_;
        private static CallbackDelegate currentFrameSizeChangedDelegate_;
        private static CallbackDelegate isImageRotate90ChangedDelegate_;
        private static CallbackDelegate frameThicknessesChangedDelegate_;
        private static CallbackDelegate currentFrameThicknessChangedDelegate_;
        private static CallbackDelegate frameThickness_100mmChangedDelegate_;
        private static CallbackDelegate customFrameThicknessLabelChangedDelegate_;
        private static CallbackDelegate customFrameThicknessLabelVisibilityChangedDelegate_;
        private static CallbackDelegate isUsingFoldingAmountChangedDelegate_;
        private static CallbackDelegate foldingAmount_100mmChangedDelegate_;
        private static CallbackDelegate foldingAmountLabelChangedDelegate_;
        private static CallbackDelegate frameSideEffectsChangedDelegate_;
        private static CallbackDelegate currentFrameSideEffectChangedDelegate_;
        private static CallbackDelegate hasFoldLineChangedDelegate_;
        private static CallbackDelegate numberOfDecimalsChangedDelegate_;
        private static CallbackDelegate incrementConstantChangedDelegate_;
        private static CallbackDelegate frameSizeSettingWindowChangedDelegate_;
        private static CallbackDelegate minFrameThickness_100mmChangedDelegate_;
        private static CallbackDelegate maxFrameThickness_100mmChangedDelegate_;
        private static CallbackDelegate minFoldingAmount_100mmChangedDelegate_;
        private static CallbackDelegate maxFoldingAmount_100mmChangedDelegate_;
        /// <summary>
        /// Only forwards the native presentation-model pointer to the base link; the constructor
        /// sets nothing else.
        /// </summary>
        public GWFrameSettingsAreaPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

		/// <summary>
		/// Registers the handler for the construction notification of this model type. Calling it
		/// again replaces the cached delegate, so the previous one is no longer kept alive by this
		/// field.
		/// </summary>
		public unsafe static void InstallConstructedDelegate(CallbackDelegate  @delegate)
		{
			// Caching comes first so the delegate is already rooted before native code can receive
			// its pointer and call it.
			constructedDelegate_ = @delegate;
			// The pointer stays valid only while the delegate is alive, which the static field
			// ensures until it is overwritten.
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			// ToPointer turns the IntPtr into the void* the native registration takes, which is
			// why these methods are declared unsafe.
			ManagedPModelInstallConstructedDelegate(fpointer.ToPointer());
		}

		/// <summary>
		/// Same cache-then-register order, for the notification raised before a native model is
		/// torn down.
		/// </summary>
		public unsafe static void InstallDestructingDelegate(CallbackDelegate  @delegate)
		{
			destructingDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallDestructingDelegate(fpointer.ToPointer());
		}

		/// <summary>
		/// From here on each Install method handles one property-change notification in the same
		/// order: cache the delegate, take its function pointer, pass it to the matching native
		/// registration. Reordering these steps or dropping the cache brings back the collection
		/// hazard described at the fields.
		/// </summary>
		public unsafe static void InstallIsExpandedChangedDelegate(CallbackDelegate  @delegate)
		{
			isExpandedChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallIsExpandedChangedDelegate(fpointer.ToPointer());
		}

		/// <summary>
		/// The managed method spells Gw while the native registration it calls spells GW, so a text
		/// search for one spelling misses the other.
		/// </summary>
		public unsafe static void InstallGwFrameSettingsAreaVisibilityChangedDelegate(CallbackDelegate  @delegate)
		{
			gwFrameSettingsAreaVisibilityChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallGWFrameSettingsAreaVisibilityChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallImageSplitsChangedDelegate(CallbackDelegate  @delegate)
		{
			imageSplitsChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallImageSplitsChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallCurrentImageSplitChangedDelegate(CallbackDelegate  @delegate)
		{
			currentImageSplitChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallCurrentImageSplitChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallDisplayFrameSizesChangedDelegate(CallbackDelegate  @delegate)
		{
			displayFrameSizesChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallDisplayFrameSizesChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallCurrentFrameSizeChangedDelegate(CallbackDelegate  @delegate)
		{
			currentFrameSizeChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallCurrentFrameSizeChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallIsImageRotate90ChangedDelegate(CallbackDelegate  @delegate)
		{
			isImageRotate90ChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallIsImageRotate90ChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallFrameThicknessesChangedDelegate(CallbackDelegate  @delegate)
		{
			frameThicknessesChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallFrameThicknessesChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallCurrentFrameThicknessChangedDelegate(CallbackDelegate  @delegate)
		{
			currentFrameThicknessChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallCurrentFrameThicknessChangedDelegate(fpointer.ToPointer());
		}

		/// <summary>
		/// The _100mm callbacks here and below pair with properties of the same names. The
		/// thickness and folding amount themselves are strings, while their min and max bounds are
		/// separate Length100mm links.
		/// </summary>
		public unsafe static void InstallFrameThickness_100mmChangedDelegate(CallbackDelegate  @delegate)
		{
			frameThickness_100mmChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallFrameThickness_100mmChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallCustomFrameThicknessLabelChangedDelegate(CallbackDelegate  @delegate)
		{
			customFrameThicknessLabelChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallCustomFrameThicknessLabelChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallCustomFrameThicknessLabelVisibilityChangedDelegate(CallbackDelegate  @delegate)
		{
			customFrameThicknessLabelVisibilityChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallCustomFrameThicknessLabelVisibilityChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallIsUsingFoldingAmountChangedDelegate(CallbackDelegate  @delegate)
		{
			isUsingFoldingAmountChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallIsUsingFoldingAmountChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallFoldingAmount_100mmChangedDelegate(CallbackDelegate  @delegate)
		{
			foldingAmount_100mmChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallFoldingAmount_100mmChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallFoldingAmountLabelChangedDelegate(CallbackDelegate  @delegate)
		{
			foldingAmountLabelChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallFoldingAmountLabelChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallFrameSideEffectsChangedDelegate(CallbackDelegate  @delegate)
		{
			frameSideEffectsChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallFrameSideEffectsChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallCurrentFrameSideEffectChangedDelegate(CallbackDelegate  @delegate)
		{
			currentFrameSideEffectChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallCurrentFrameSideEffectChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallHasFoldLineChangedDelegate(CallbackDelegate  @delegate)
		{
			hasFoldLineChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallHasFoldLineChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallNumberOfDecimalsChangedDelegate(CallbackDelegate  @delegate)
		{
			numberOfDecimalsChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallNumberOfDecimalsChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallIncrementConstantChangedDelegate(CallbackDelegate  @delegate)
		{
			incrementConstantChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallIncrementConstantChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallFrameSizeSettingWindowChangedDelegate(CallbackDelegate  @delegate)
		{
			frameSizeSettingWindowChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallFrameSizeSettingWindowChangedDelegate(fpointer.ToPointer());
		}

		/// <summary>
		/// The four bound callbacks concern the Min/Max Length100mm links, not the string values
		/// they bound.
		/// </summary>
		public unsafe static void InstallMinFrameThickness_100mmChangedDelegate(CallbackDelegate  @delegate)
		{
			minFrameThickness_100mmChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallMinFrameThickness_100mmChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallMaxFrameThickness_100mmChangedDelegate(CallbackDelegate  @delegate)
		{
			maxFrameThickness_100mmChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallMaxFrameThickness_100mmChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallMinFoldingAmount_100mmChangedDelegate(CallbackDelegate  @delegate)
		{
			minFoldingAmount_100mmChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallMinFoldingAmount_100mmChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallMaxFoldingAmount_100mmChangedDelegate(CallbackDelegate  @delegate)
		{
			maxFoldingAmount_100mmChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallMaxFoldingAmount_100mmChangedDelegate(fpointer.ToPointer());
		}

		/// <summary>
		/// The typed model is not cached in this class; every property and method below calls
		/// ModelAs again.
		/// </summary>
		private GWFrameSettingsAreaPresentationModel GWFrameSettingsAreaModel
		{
			get { return ModelAs<GWFrameSettingsAreaPresentationModel>(); }
		}

		/// <summary>
		/// The getter wraps the model's current side effect in its link type via LinkOf. The setter
		/// unwraps the assigned link with ModelOf and writes it to the model, so the UI handles
		/// only links and the model receives only models. CurrentFrameSize, CurrentFrameThickness,
		/// CurrentImageSplit and FrameSizeSettingWindow follow the same pattern.
		/// </summary>
		public GWFrameSideEffectInfoPresentationModelLink CurrentFrameSideEffect
		{
			get { return LinkOf<GWFrameSideEffectInfoPresentationModelLink>(GWFrameSettingsAreaModel.CurrentFrameSideEffect); }
			set { GWFrameSettingsAreaModel.CurrentFrameSideEffect = ModelOf<GWFrameSideEffectInfoPresentationModel>(value); }
		}

		public GWFrameSizeInfoPresentationModelLink CurrentFrameSize
		{
			get { return LinkOf<GWFrameSizeInfoPresentationModelLink>(GWFrameSettingsAreaModel.CurrentFrameSize); }
			set { GWFrameSettingsAreaModel.CurrentFrameSize = ModelOf<GWFrameSizeInfoPresentationModel>(value); }
		}

		public GWFrameThicknessInfoPresentationModelLink CurrentFrameThickness
		{
			get { return LinkOf<GWFrameThicknessInfoPresentationModelLink>(GWFrameSettingsAreaModel.CurrentFrameThickness); }
			set { GWFrameSettingsAreaModel.CurrentFrameThickness = ModelOf<GWFrameThicknessInfoPresentationModel>(value); }
		}

		public GWImageSplitInfoPresentationModelLink CurrentImageSplit
		{
			get { return LinkOf<GWImageSplitInfoPresentationModelLink>(GWFrameSettingsAreaModel.CurrentImageSplit); }
			set { GWFrameSettingsAreaModel.CurrentImageSplit = ModelOf<GWImageSplitInfoPresentationModel>(value); }
		}

		/// <summary>
		/// Read-only here; the text comes straight from the model.
		/// </summary>
		public string CustomFrameThicknessLabel
		{
			get { return GWFrameSettingsAreaModel.CustomFrameThicknessLabel; }
		}

		public Visibility CustomFrameThicknessLabelVisibility
		{
			// If the model holds a numeric value, the cast maps it by number to WPF Visibility: 0
			// gives Visible, 1 Hidden and 2 Collapsed.
			get { return (Visibility)GWFrameSettingsAreaModel.CustomFrameThicknessLabelVisibility; }
		}

		public ObservableCollection<GWFrameSizeInfoPresentationModelLink> DisplayFrameSizes
		{
			// Builds a new ObservableCollection on every read. Select wraps each model lazily, but
			// the constructor enumerates it at once, so the result is a snapshot. For example, a
			// model holding three sizes yields a new three-item collection each time. Adding or
			// removing items in it leaves the model unchanged, and later model changes show only
			// when the property is read again.
			get { return new ObservableCollection<GWFrameSizeInfoPresentationModelLink>(GWFrameSettingsAreaModel.DisplayFrameSizes.Select(LinkOf<GWFrameSizeInfoPresentationModelLink>)); }
		}

		public string FoldingAmountLabel
		{
			get { return GWFrameSettingsAreaModel.FoldingAmountLabel; }
		}

		public string FoldingAmount_100mm
		{
			// The folding amount travels as text in both directions. No parsing or range check
			// happens here, so this wrapper does not apply MinFoldingAmount_100mm and
			// MaxFoldingAmount_100mm.
			get { return GWFrameSettingsAreaModel.FoldingAmount_100mm; }
			set { GWFrameSettingsAreaModel.FoldingAmount_100mm = value; }
		}

		public ObservableCollection<GWFrameSideEffectInfoPresentationModelLink> FrameSideEffects
		{
			// Same snapshot behaviour as DisplayFrameSizes: a fresh collection per read, with no
			// setter to push changes back.
			get { return new ObservableCollection<GWFrameSideEffectInfoPresentationModelLink>(GWFrameSettingsAreaModel.FrameSideEffects.Select(LinkOf<GWFrameSideEffectInfoPresentationModelLink>)); }
		}

		public GWFrameSizeSettingWindowPresentationModelLink FrameSizeSettingWindow
		{
			get { return LinkOf<GWFrameSizeSettingWindowPresentationModelLink>(GWFrameSettingsAreaModel.FrameSizeSettingWindow); }
			set { GWFrameSettingsAreaModel.FrameSizeSettingWindow = ModelOf<GWFrameSizeSettingWindowPresentationModel>(value); }
		}

		public string FrameThickness_100mm
		{
			// As with the folding amount, the thickness text is passed through unchanged, with no
			// validation in this class.
			get { return GWFrameSettingsAreaModel.FrameThickness_100mm; }
			set { GWFrameSettingsAreaModel.FrameThickness_100mm = value; }
		}

		public ObservableCollection<GWFrameThicknessInfoPresentationModelLink> FrameThicknesses
		{
			// Because each read creates a new instance, two reads compared by reference are never
			// equal even when the model has not changed.
			get { return new ObservableCollection<GWFrameThicknessInfoPresentationModelLink>(GWFrameSettingsAreaModel.FrameThicknesses.Select(LinkOf<GWFrameThicknessInfoPresentationModelLink>)); }
		}

		public Visibility GwFrameSettingsAreaVisibility
		{
			// Uses the same numeric mapping to Visibility as CustomFrameThicknessLabelVisibility.
			get { return (Visibility)GWFrameSettingsAreaModel.GwFrameSettingsAreaVisibility; }
		}

		public bool HasFoldLine
		{
			get { return GWFrameSettingsAreaModel.HasFoldLine; }
			set { GWFrameSettingsAreaModel.HasFoldLine = value; }
		}

		public ObservableCollection<GWImageSplitInfoPresentationModelLink> ImageSplits
		{
			// Snapshot of the image splits, rebuilt on every read like the other collections.
			get { return new ObservableCollection<GWImageSplitInfoPresentationModelLink>(GWFrameSettingsAreaModel.ImageSplits.Select(LinkOf<GWImageSplitInfoPresentationModelLink>)); }
		}

		public double IncrementConstant
		{
			// Read-only, like NumberOfDecimals below; the link offers no way to change these
			// values.
			get { return GWFrameSettingsAreaModel.IncrementConstant; }
		}

		public bool IsExpanded
		{
			get { return GWFrameSettingsAreaModel.IsExpanded; }
			// Boolean setters here write to the model immediately, with no local copy or change
			// check.
			set { GWFrameSettingsAreaModel.IsExpanded = value; }
		}

		public bool IsImageRotate90
		{
			get { return GWFrameSettingsAreaModel.IsImageRotate90; }
			set { GWFrameSettingsAreaModel.IsImageRotate90 = value; }
		}

		public bool IsUsingFoldingAmount
		{
			get { return GWFrameSettingsAreaModel.IsUsingFoldingAmount; }
			set { GWFrameSettingsAreaModel.IsUsingFoldingAmount = value; }
		}

		public Length100mmPresentationModelLink MaxFoldingAmount_100mm
		{
			// The four bound properties have no setters, and each read wraps the model's value
			// through LinkOf again.
			get { return LinkOf<Length100mmPresentationModelLink>(GWFrameSettingsAreaModel.MaxFoldingAmount_100mm); }
		}

		public Length100mmPresentationModelLink MaxFrameThickness_100mm
		{
			get { return LinkOf<Length100mmPresentationModelLink>(GWFrameSettingsAreaModel.MaxFrameThickness_100mm); }
		}

		public Length100mmPresentationModelLink MinFoldingAmount_100mm
		{
			get { return LinkOf<Length100mmPresentationModelLink>(GWFrameSettingsAreaModel.MinFoldingAmount_100mm); }
		}

		public Length100mmPresentationModelLink MinFrameThickness_100mm
		{
			get { return LinkOf<Length100mmPresentationModelLink>(GWFrameSettingsAreaModel.MinFrameThickness_100mm); }
		}

		public uint NumberOfDecimals
		{
			get { return GWFrameSettingsAreaModel.NumberOfDecimals; }
		}

		public void SelectedFrameSize()
		{
			// The method takes no argument, so the model acts on whatever state it already holds,
			// such as CurrentFrameSize.
			GWFrameSettingsAreaModel.SelectedFrameSize();
		}

		public void SetDefaultSettings()
		{
			// Forwards only; this link keeps no settings of its own to reset.
			GWFrameSettingsAreaModel.SetDefaultSettings();
		}

		public void StartChangeFrameSettingContinuous()
		{
			// This link does not track whether a continuous change is open. Callers must pair this
			// call with EndChangeFrameSettingContinuous, and an unmatched start or end reaches the
			// model as is.
			GWFrameSettingsAreaModel.StartChangeFrameSettingContinuous();
		}

		public void EndChangeFrameSettingContinuous()
		{
			GWFrameSettingsAreaModel.EndChangeFrameSettingContinuous();
		}

		public void OpenFrameSizeSettingWindow()
		{
			// Opening is left entirely to the model; this link creates no window itself.
			GWFrameSettingsAreaModel.OpenFrameSizeSettingWindow();
		}
	}
}
