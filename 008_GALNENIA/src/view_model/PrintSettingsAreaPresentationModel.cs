/*
 * Keeps one raw native function pointer per print-settings notification in static IntPtr fields of
 * PrintSettingsAreaPresentationModel. The partial PrintSettingsAreaPresentationModelLink class has
 * one private installer per field, and each installer writes its pointer into the matching field.
 * Because the fields are static, one install serves every model instance. A second install of the
 * same slot replaces the first. Of all these slots, only the constructed and destructing ones are
 * read here, through the ConstructedSlot and DestructingSlot overrides, which return whatever the
 * field holds at the moment of reading.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrintSettingsAreaPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// Each slot is a static field, so there is one value per process, not per model. A slot
        /// holds IntPtr.Zero until its installer runs, and a later install overwrites the earlier
        /// pointer without keeping it. Being internal, these fields can also be read or overwritten
        /// directly by any code in the same assembly, not only through the installers.
        /// </summary>
        internal static IntPtr clearCoatVisibilityChangedCallback_;
        internal static IntPtr clearCoatsChangedCallback_;
        /// <summary>
        /// constructedCallback_ is read by the class itself, through ConstructedSlot. The slots for
        /// notifications ending in Changed are only stored here.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr crpSettingVisibilityChangedCallback_;
        internal static IntPtr crpSettingWindowChangedCallback_;
        internal static IntPtr crpVisibilityChangedCallback_;
        /// <summary>
        /// The current…IndexChanged slots and the matching collection slots, such as
        /// clearCoatsChangedCallback_ and currentClearCoatIndexChangedCallback_, are separate
        /// fields. Installing one leaves the other at whatever it already held.
        /// </summary>
        internal static IntPtr currentClearCoatIndexChangedCallback_;
        internal static IntPtr currentInputBinIndexChangedCallback_;
        internal static IntPtr currentMediaTypeChangedCallback_;
        internal static IntPtr currentPaperSizeChangedCallback_;
        internal static IntPtr currentPrintPurposeIndexChangedCallback_;
        internal static IntPtr currentPrintQualityIndexChangedCallback_;
        internal static IntPtr currentRollPaperIndexChangedCallback_;
        internal static IntPtr currentRollPaperSizeLabelChangedCallback_;
        internal static IntPtr customPrintQualityWindowChangedCallback_;
        /// <summary>
        /// destructingCallback_ is the second slot that the class reads itself, through
        /// DestructingSlot. Like every other slot, it is IntPtr.Zero until installed.
        /// </summary>
        internal static IntPtr destructingCallback_;
        internal static IntPtr drpVisibilityChangedCallback_;
        internal static IntPtr fitRollVisibilityChangedCallback_;
        internal static IntPtr inputBinsChangedCallback_;
        internal static IntPtr isBorderlessPrintChangedCallback_;
        internal static IntPtr isBorderlessPrintEnabledChangedCallback_;
        internal static IntPtr isBorderlessPrintVisibilityChangedCallback_;
        internal static IntPtr isCRPEnabledChangedCallback_;
        internal static IntPtr isCRPSettingEnabledChangedCallback_;
        /// <summary>
        /// Both lists follow ordinal string order, so uppercase letters sort before lowercase. That
        /// is why isCRPEnabled and isCRPSettingEnabled come before isClearCoatEnabled here, and
        /// their installers appear in the same sequence below.
        /// </summary>
        internal static IntPtr isClearCoatEnabledChangedCallback_;
        internal static IntPtr isDRPEnabledChangedCallback_;
        internal static IntPtr isExpandedChangedCallback_;
        internal static IntPtr isFitRollChangedCallback_;
        internal static IntPtr isFitRollEnabledChangedCallback_;
        internal static IntPtr isGWBorderlessPrintEnabledChangedCallback_;
        internal static IntPtr isPaperSizeEnabledChangedCallback_;
        internal static IntPtr isPaperSizeVisibilityChangedCallback_;
        internal static IntPtr isPrintPurposeEnabledChangedCallback_;
        internal static IntPtr isPrintQualityEnabledChangedCallback_;
        internal static IntPtr isRollPaperOptionEnabledChangedCallback_;
        internal static IntPtr isRollPaperWidthVisibilityChangedCallback_;
        internal static IntPtr isRotate90AngleChangedCallback_;
        internal static IntPtr isRotate90AngleEnabledChangedCallback_;
        internal static IntPtr isSupportPrintQualityChangedCallback_;
        /// <summary>
        /// The underscore inside this name is kept as is in its installer,
        /// InstallLayoutPaperRectSize_100mmChangedDelegate, so the installer name still maps onto
        /// this field.
        /// </summary>
        internal static IntPtr layoutPaperRectSize_100mmChangedCallback_;
        internal static IntPtr mediaTypeItemsChangedCallback_;
        internal static IntPtr paperSizeItemsChangedCallback_;
        internal static IntPtr paperSizeSettingWindowChangedCallback_;
        internal static IntPtr printPurposeVisibilityChangedCallback_;
        internal static IntPtr printPurposesChangedCallback_;
        internal static IntPtr printQualityItemsChangedCallback_;
        internal static IntPtr progressWindowChangedCallback_;
        internal static IntPtr rollPaperOptionVisibilityChangedCallback_;
        internal static IntPtr rollPaperOptionWindowChangedCallback_;
        internal static IntPtr rollPaperOptionsChangedCallback_;
        internal static IntPtr rollPaperSizeVisibilityChangedCallback_;
        internal static IntPtr rotate90AngleVisibilityChangedCallback_;
        internal static IntPtr selectMediaTypeWindowChangedCallback_;
        internal static IntPtr usingCRPStateChangedCallback_;
        internal static IntPtr usingDRPStateChangedCallback_;

        /// <summary>
        /// The getter reads the static field on every call and caches nothing. Any reader of
        /// ConstructedSlot before InstallConstructedDelegate has run gets IntPtr.Zero. A reader
        /// after a reinstall gets the newest pointer, even on a model instance created earlier.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Read fresh on every get, just as ConstructedSlot is. A pointer installed after a model
        /// was constructed but before it is destroyed is still the one returned here.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel.Areas
{
    partial class PrintSettingsAreaPresentationModelLink
    {
        /// <summary>
        /// Each installer takes an untyped native pointer and stores its address as an IntPtr. The
        /// cast keeps the address bit for bit: it copies nothing the pointer refers to and checks
        /// nothing, and a null pointer becomes IntPtr.Zero. The slot does not own the target, so
        /// whatever the pointer refers to has to stay valid for as long as the slot may be used.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallClearCoatVisibilityChangedDelegate(void* callback)
        {
            // The full name is needed because the model lives in galnenia.view_model while this
            // class is in GALNENIA.ViewModel.Areas. C# namespaces are case-sensitive, so these are
            // two distinct namespaces and neither sees the other's types without qualification.
            galnenia.view_model.PrintSettingsAreaPresentationModel.clearCoatVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallClearCoatsChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.clearCoatsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Of all the installers, this write and the one in InstallDestructingDelegate are the only
        /// ones that change what the model's slot overrides return. The others only fill fields
        /// that nothing in this class reads.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCrpSettingVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.crpSettingVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCrpSettingWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.crpSettingWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCrpVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.crpVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCurrentClearCoatIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.currentClearCoatIndexChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Each installer name is the field name with its first letter raised, Delegate in place of
        /// Callback_, and the class prefix in front. For example,
        /// InstallCurrentInputBinIndexChangedDelegate writes currentInputBinIndexChangedCallback_.
        /// Adding a notification therefore means adding both a field and an installer that follow
        /// this pattern.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCurrentInputBinIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.currentInputBinIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCurrentMediaTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.currentMediaTypeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCurrentPaperSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.currentPaperSizeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCurrentPrintPurposeIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.currentPrintPurposeIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCurrentPrintQualityIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.currentPrintQualityIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCurrentRollPaperIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.currentRollPaperIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCurrentRollPaperSizeLabelChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.currentRollPaperSizeLabelChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallCustomPrintQualityWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.customPrintQualityWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// This write changes the value that DestructingSlot returns from its next read on, for
        /// every model instance, including instances already constructed.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallDrpVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.drpVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallFitRollVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.fitRollVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallInputBinsChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.inputBinsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Borderless print has three independent slots: one for the value, one for the enabled
        /// state (InstallIsBorderlessPrintEnabledChangedDelegate) and one for visibility
        /// (InstallIsBorderlessPrintVisibilityChangedDelegate). Fit roll and rotate 90 angle are
        /// split the same three ways. Installing any one of them leaves the other two as they were.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsBorderlessPrintChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isBorderlessPrintChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsBorderlessPrintEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isBorderlessPrintEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsBorderlessPrintVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isBorderlessPrintVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsCRPEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isCRPEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsCRPSettingEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isCRPSettingEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsClearCoatEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isClearCoatEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsDRPEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isDRPEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsExpandedChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isExpandedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsFitRollChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isFitRollChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsFitRollEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isFitRollEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// isGWBorderlessPrintEnabledChangedCallback_ is its own field, apart from
        /// isBorderlessPrintEnabledChangedCallback_. Installing one does not fill the other.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsGWBorderlessPrintEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isGWBorderlessPrintEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsPaperSizeEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isPaperSizeEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsPaperSizeVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isPaperSizeVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsPrintPurposeEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isPrintPurposeEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsPrintQualityEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isPrintQualityEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsRollPaperOptionEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isRollPaperOptionEnabledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsRollPaperWidthVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isRollPaperWidthVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsRotate90AngleChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isRotate90AngleChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsRotate90AngleEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isRotate90AngleEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// isSupportPrintQualityChangedCallback_ and isPrintQualityEnabledChangedCallback_ are
        /// separate slots with separate installers, so each must be installed on its own.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallIsSupportPrintQualityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.isSupportPrintQualityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallLayoutPaperRectSize_100mmChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.layoutPaperRectSize_100mmChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallMediaTypeItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.mediaTypeItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallPaperSizeItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.paperSizeItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallPaperSizeSettingWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.paperSizeSettingWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallPrintPurposeVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.printPurposeVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallPrintPurposesChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.printPurposesChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallPrintQualityItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.printQualityItemsChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Like every installer here, this one only stores the address. Nothing in the shown code
        /// calls it back or frees it.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallProgressWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.progressWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallRollPaperOptionVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.rollPaperOptionVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallRollPaperOptionWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.rollPaperOptionWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallRollPaperOptionsChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.rollPaperOptionsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallRollPaperSizeVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.rollPaperSizeVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallRotate90AngleVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.rotate90AngleVisibilityChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallSelectMediaTypeWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.selectMediaTypeWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallUsingCRPStateChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.usingCRPStateChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// This last installer is the same single assignment as all the others. Nothing between
        /// installers and readers coordinates the writes, so a slot's value is simply whichever
        /// install ran last.
        /// </summary>
        private static unsafe void PrintSettingsAreaPresentationModelLink_InstallUsingDRPStateChangedDelegate(void* callback)
        {
            galnenia.view_model.PrintSettingsAreaPresentationModel.usingDRPStateChangedCallback_ = (IntPtr)callback;
        }
    }
}
