/*
 * Stores the raw pointers that GWFrameSettingsAreaPresentationModelLink installs for the
 * settings-area presentation model. There is one static IntPtr slot for each change notification,
 * plus a constructed slot and a destructing slot. Each installer in the link receives a void* and
 * casts it into exactly one slot, so data flows one way: from the link into the static field, and
 * then to whoever reads that field. Because the slots are static, one install serves every
 * instance of the model, and a later install replaces the earlier pointer for all of them. Until
 * its installer runs, a slot holds IntPtr.Zero, the default for a static field.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.GWFrameSettingsAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class GWFrameSettingsAreaPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// The slots are internal rather than private so that the link class, which sits in another
        /// namespace but the same assembly, can write them directly. Each slot is a bare address
        /// with no delegate wrapper, so no type or signature travels with it, and whoever calls
        /// through it must already know the shape it expects.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentFrameSideEffectChangedCallback_;
        internal static IntPtr currentFrameSizeChangedCallback_;
        internal static IntPtr currentFrameThicknessChangedCallback_;
        internal static IntPtr currentImageSplitChangedCallback_;
        internal static IntPtr customFrameThicknessLabelChangedCallback_;
        internal static IntPtr customFrameThicknessLabelVisibilityChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayFrameSizesChangedCallback_;
        internal static IntPtr foldingAmountLabelChangedCallback_;
        internal static IntPtr foldingAmount_100mmChangedCallback_;
        internal static IntPtr frameSideEffectsChangedCallback_;
        internal static IntPtr frameSizeSettingWindowChangedCallback_;
        internal static IntPtr frameThickness_100mmChangedCallback_;
        internal static IntPtr frameThicknessesChangedCallback_;
        internal static IntPtr gwFrameSettingsAreaVisibilityChangedCallback_;
        internal static IntPtr hasFoldLineChangedCallback_;
        internal static IntPtr imageSplitsChangedCallback_;
        internal static IntPtr incrementConstantChangedCallback_;
        internal static IntPtr isExpandedChangedCallback_;
        internal static IntPtr isImageRotate90ChangedCallback_;
        internal static IntPtr isUsingFoldingAmountChangedCallback_;
        internal static IntPtr maxFoldingAmount_100mmChangedCallback_;
        internal static IntPtr maxFrameThickness_100mmChangedCallback_;
        internal static IntPtr minFoldingAmount_100mmChangedCallback_;
        internal static IntPtr minFrameThickness_100mmChangedCallback_;
        internal static IntPtr numberOfDecimalsChangedCallback_;

        /// <summary>
        /// Gives the base class the constructed pointer through an override, so the base can reach
        /// this type's static slot without knowing its name. Each presentation model type in these
        /// files overrides it with its own field.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// The getter reads the field on every call, so the base still sees a destructing pointer
        /// that was installed after the instance was built.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel.Areas
{
    partial class GWFrameSettingsAreaPresentationModelLink
    {
        /// <summary>
        /// The installers are private static, so only code inside the link class, in any of its
        /// partial parts, can call them. Each takes the pointer as void* and stores it unchanged as
        /// an IntPtr.
        /// </summary>
        private static unsafe void ManagedPModelInstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Installing the same slot twice keeps only the second pointer; the earlier value is
        /// neither returned nor chained.
        /// </summary>
        private static unsafe void ManagedPModelInstallCurrentFrameSideEffectChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.currentFrameSideEffectChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallCurrentFrameSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.currentFrameSizeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallCurrentFrameThicknessChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.currentFrameThicknessChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallCurrentImageSplitChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.currentImageSplitChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallCustomFrameThicknessLabelChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.customFrameThicknessLabelChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallCustomFrameThicknessLabelVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.customFrameThicknessLabelVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The destructing installer sits among the change installers in alphabetical order. The
        /// order in which installers run does not matter, because each writes its own slot and
        /// reads none.
        /// </summary>
        private static unsafe void ManagedPModelInstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallDisplayFrameSizesChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.displayFrameSizesChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallFoldingAmountLabelChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.foldingAmountLabelChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallFoldingAmount_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.foldingAmount_100mmChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallFrameSideEffectsChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.frameSideEffectsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallFrameSizeSettingWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.frameSizeSettingWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The _100mm name is kept as written. The installer does not look at units; it only copies
        /// the address.
        /// </summary>
        private static unsafe void ManagedPModelInstallFrameThickness_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.frameThickness_100mmChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallFrameThicknessesChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.frameThicknessesChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// A null pointer passed in is stored as IntPtr.Zero, the same value as a slot that was
        /// never installed.
        /// </summary>
        private static unsafe void ManagedPModelInstallGWFrameSettingsAreaVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.gwFrameSettingsAreaVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallHasFoldLineChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.hasFoldLineChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallImageSplitsChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.imageSplitsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallIncrementConstantChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.incrementConstantChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallIsExpandedChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.isExpandedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallIsImageRotate90ChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.isImageRotate90ChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallIsUsingFoldingAmountChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.isUsingFoldingAmountChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The min and max slots for folding amount and frame thickness are written independently,
        /// so installing one end of a range does not install the other.
        /// </summary>
        private static unsafe void ManagedPModelInstallMaxFoldingAmount_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.maxFoldingAmount_100mmChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallMaxFrameThickness_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.maxFrameThickness_100mmChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallMinFoldingAmount_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.minFoldingAmount_100mmChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ManagedPModelInstallMinFrameThickness_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.minFrameThickness_100mmChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// With this last installer, each of the 27 slots declared above has exactly one writer.
        /// </summary>
        private static unsafe void ManagedPModelInstallNumberOfDecimalsChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSettingsAreaPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }
    }
}
