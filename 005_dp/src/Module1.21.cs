internal partial class Module1 {
    /// <summary>
    /// Builds the shared base part from status, currentValue and values first, then copies the
    /// caller's default into byte offset 32 of the object. Every enum-valued
    /// *SettingDefault_Construct in this class follows this base-then-default order and uses offset
    /// 32, and each matching GetDefaultValue reads from that same offset.
    /// </summary>
    internal static unsafe void JobExecutionModeSettingDefault_Construct(dp.print.JobExecutionModeSettingDefault* t, dp.PrintSettingStatus status, dp.JobExecutionMode* currentValue, std.JobExecutionModeVector* values, dp.JobExecutionMode* defaultValue) {
        JobExecutionModeSettingBase_Construct((dp.print.JobExecutionModeSettingBase*)t, status, currentValue, values);
        *(dp.JobExecutionMode*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Returns the value that JobExecutionTimingSettingDefault_Construct wrote at offset 32, so the
    /// object must have been built by that constructor first.
    /// </summary>
    internal static unsafe dp.JobExecutionTiming JobExecutionTimingSettingDefault_GetDefaultValue(dp.print.JobExecutionTimingSettingDefault* t) {
        return *(dp.JobExecutionTiming*)((byte*)t + 32);
    }
    /// <summary>
    /// Same two steps as the other Default constructors: the base part takes the current value and
    /// allowed values, then the default goes to offset 32, where
    /// JobExecutionTimingSettingDefault_GetDefaultValue reads it.
    /// </summary>
    internal static unsafe void JobExecutionTimingSettingDefault_Construct(dp.print.JobExecutionTimingSettingDefault* t, dp.PrintSettingStatus status, dp.JobExecutionTiming* currentValue, std.JobExecutionTimingVector* values, dp.JobExecutionTiming* defaultValue) {
        JobExecutionTimingSettingBase_Construct((dp.print.JobExecutionTimingSettingBase*)t, status, currentValue, values);
        *(dp.JobExecutionTiming*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Reads the default at offset 32, as written by MarginBorderlessLevelSettingDefault_Construct.
    /// </summary>
    internal static unsafe dp.MarginBorderlessLevel MarginBorderlessLevelSettingDefault_GetDefaultValue(dp.print.MarginBorderlessLevelSettingDefault* t) {
        return *(dp.MarginBorderlessLevel*)((byte*)t + 32);
    }
    /// <summary>
    /// The default is copied from *defaultValue into offset 32 only after the base part is in
    /// place.
    /// </summary>
    internal static unsafe void MarginBorderlessLevelSettingDefault_Construct(dp.print.MarginBorderlessLevelSettingDefault* t, dp.PrintSettingStatus status, dp.MarginBorderlessLevel* currentValue, std.MarginBorderlessLevelVector* values, dp.MarginBorderlessLevel* defaultValue) {
        MarginBorderlessLevelSettingBase_Construct((dp.print.MarginBorderlessLevelSettingBase*)t, status, currentValue, values);
        *(dp.MarginBorderlessLevel*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Reads the media-center default from offset 32; it is only meaningful after
    /// MediaCenterSettingDefault_Construct has run.
    /// </summary>
    internal static unsafe dp.MediaCenter MediaCenterSettingDefault_GetDefaultValue(dp.print.MediaCenterSettingDefault* t) {
        return *(dp.MediaCenter*)((byte*)t + 32);
    }
    internal static unsafe void MediaCenterSettingDefault_Construct(dp.print.MediaCenterSettingDefault* t, dp.PrintSettingStatus status, dp.MediaCenter* currentValue, std.MediaCenterVector* values, dp.MediaCenter* defaultValue) {
        MediaCenterSettingBase_Construct((dp.print.MediaCenterSettingBase*)t, status, currentValue, values);
        *(dp.MediaCenter*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Paper-save default, stored at offset 32 by PaperSaveSettingDefault_Construct.
    /// </summary>
    internal static unsafe dp.PaperSave PaperSaveSettingDefault_GetDefaultValue(dp.print.PaperSaveSettingDefault* t) {
        return *(dp.PaperSave*)((byte*)t + 32);
    }
    internal static unsafe void PaperSaveSettingDefault_Construct(dp.print.PaperSaveSettingDefault* t, dp.PrintSettingStatus status, dp.PaperSave* currentValue, std.PaperSaveVector* values, dp.PaperSave* defaultValue) {
        PaperSaveSettingBase_Construct((dp.print.PaperSaveSettingBase*)t, status, currentValue, values);
        *(dp.PaperSave*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Colour-mode-intent default, read from the same offset 32 used by every enum-valued Default
    /// type here.
    /// </summary>
    internal static unsafe dp.PrintColorModeIntent PrintColorModeIntentSettingDefault_GetDefaultValue(dp.print.PrintColorModeIntentSettingDefault* t) {
        return *(dp.PrintColorModeIntent*)((byte*)t + 32);
    }
    internal static unsafe void PrintColorModeIntentSettingDefault_Construct(dp.print.PrintColorModeIntentSettingDefault* t, dp.PrintSettingStatus status, dp.PrintColorModeIntent* currentValue, std.PrintColorModeIntentVector* values, dp.PrintColorModeIntent* defaultValue) {
        PrintColorModeIntentSettingBase_Construct((dp.print.PrintColorModeIntentSettingBase*)t, status, currentValue, values);
        *(dp.PrintColorModeIntent*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Print-quality default at offset 32. PrintQualitySettingNamed_Construct builds this part
    /// before it adds its name map.
    /// </summary>
    internal static unsafe dp.PrintQuality PrintQualitySettingDefault_GetDefaultValue(dp.print.PrintQualitySettingDefault* t) {
        return *(dp.PrintQuality*)((byte*)t + 32);
    }
    internal static unsafe void PrintQualitySettingDefault_Construct(dp.print.PrintQualitySettingDefault* t, dp.PrintSettingStatus status, dp.PrintQuality* currentValue, std.PrintQualityVector* values, dp.PrintQuality* defaultValue) {
        PrintQualitySettingBase_Construct((dp.print.PrintQualitySettingBase*)t, status, currentValue, values);
        *(dp.PrintQuality*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Roll-media-width default at offset 32, written by RollMediaWidthSettingDefault_Construct.
    /// </summary>
    internal static unsafe dp.RollMediaWidth RollMediaWidthSettingDefault_GetDefaultValue(dp.print.RollMediaWidthSettingDefault* t) {
        return *(dp.RollMediaWidth*)((byte*)t + 32);
    }
    internal static unsafe void RollMediaWidthSettingDefault_Construct(dp.print.RollMediaWidthSettingDefault* t, dp.PrintSettingStatus status, dp.RollMediaWidth* currentValue, std.RollMediaWidthVector* values, dp.RollMediaWidth* defaultValue) {
        RollMediaWidthSettingBase_Construct((dp.print.RollMediaWidthSettingBase*)t, status, currentValue, values);
        *(dp.RollMediaWidth*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Top-margin default at offset 32, written by RollPaperTopMarginSettingDefault_Construct.
    /// </summary>
    internal static unsafe dp.RollPaperTopMargin RollPaperTopMarginSettingDefault_GetDefaultValue(dp.print.RollPaperTopMarginSettingDefault* t) {
        return *(dp.RollPaperTopMargin*)((byte*)t + 32);
    }
    internal static unsafe void RollPaperTopMarginSettingDefault_Construct(dp.print.RollPaperTopMarginSettingDefault* t, dp.PrintSettingStatus status, dp.RollPaperTopMargin* currentValue, std.RollPaperTopMarginVector* values, dp.RollPaperTopMargin* defaultValue) {
        RollPaperTopMarginSettingBase_Construct((dp.print.RollPaperTopMarginSettingBase*)t, status, currentValue, values);
        *(dp.RollPaperTopMargin*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// The bool default sits at offset 40, not 32, and is kept as a single byte. MarshalAs U1 makes
    /// the result cross the boundary as one byte, and any nonzero stored byte reads as true: a
    /// stored 1 or 255 both give true, and only 0 gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BoolSettingDefault_GetDefaultValue(dp.print.BoolSettingDefault* t) {
        return *((byte*)t + 40) != 0;
    }
    /// <summary>
    /// Exactly one byte of the caller's bool is copied into offset 40, matching the one-byte read
    /// in BoolSettingDefault_GetDefaultValue.
    /// </summary>
    internal static unsafe void BoolSettingDefault_Construct(dp.print.BoolSettingDefault* t, dp.PrintSettingStatus status, bool* currentValue, std.BoolVector* values, bool* defaultValue) {
        BoolSettingBase_Construct((dp.print.BoolSettingBase*)t, status, currentValue, values);
        *((byte*)t + 40) = *(byte*)defaultValue;
    }
    /// <summary>
    /// Print-head-way default at offset 32.
    /// </summary>
    internal static unsafe dp.PrintHeadWay PrintHeadWaySettingDefault_GetDefaultValue(dp.print.PrintHeadWaySettingDefault* t) {
        return *(dp.PrintHeadWay*)((byte*)t + 32);
    }
    internal static unsafe void PrintHeadWaySettingDefault_Construct(dp.print.PrintHeadWaySettingDefault* t, dp.PrintSettingStatus status, dp.PrintHeadWay* currentValue, std.PrintHeadWayVector* values, dp.PrintHeadWay* defaultValue) {
        PrintHeadWaySettingBase_Construct((dp.print.PrintHeadWaySettingBase*)t, status, currentValue, values);
        *(dp.PrintHeadWay*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Print-purpose default at offset 32.
    /// </summary>
    internal static unsafe dp.PrintPurpose PrintPurposeSettingDefault_GetDefaultValue(dp.print.PrintPurposeSettingDefault* t) {
        return *(dp.PrintPurpose*)((byte*)t + 32);
    }
    internal static unsafe void PrintPurposeSettingDefault_Construct(dp.print.PrintPurposeSettingDefault* t, dp.PrintSettingStatus status, dp.PrintPurpose* currentValue, std.PrintPurposeVector* values, dp.PrintPurpose* defaultValue) {
        PrintPurposeSettingBase_Construct((dp.print.PrintPurposeSettingBase*)t, status, currentValue, values);
        *(dp.PrintPurpose*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// A Named setting is a Default setting plus display names. Base values and the default are
    /// built first, and then the names are copied into the map at offset 36, which follows the
    /// 4-byte default at 32. The same order and offset hold for every enum-valued
    /// *SettingNamed_Construct below.
    /// </summary>
    internal static unsafe void CalibrationSettingNamed_Construct(dp.print.CalibrationSettingNamed* t, dp.PrintSettingStatus status, dp.Calibration* currentValue, std.CalibrationVector* values, dp.Calibration* defaultValue, std.CalibrationNameTable* names) {
        CalibrationSettingDefault_Construct((dp.print.CalibrationSettingDefault*)t, status, currentValue, values, defaultValue);
        // The incoming table is cast to a map and passed to CalibrationNameMap_Assign, which
        // clears this object's map and then fills it from names.
        CalibrationNameMap_Assign((std.CalibrationNameMap*)((byte*)t + 36), (std.CalibrationNameMap*)names);
    }
    internal static unsafe void ClearCoatSettingNamed_Construct(dp.print.ClearCoatSettingNamed* t, dp.PrintSettingStatus status, dp.ClearCoat* currentValue, std.ClearCoatVector* values, dp.ClearCoat* defaultValue, std.ClearCoatNameTable* names) {
        ClearCoatSettingDefault_Construct((dp.print.ClearCoatSettingDefault*)t, status, currentValue, values, defaultValue);
        ClearCoatNameMap_Assign((std.ClearCoatNameMap*)((byte*)t + 36), (std.ClearCoatNameMap*)names);
    }
    /// <summary>
    /// Colour-mode names go to offset 36 after the Default part is built, as for Calibration.
    /// </summary>
    internal static unsafe void PrintColorModeSettingNamed_Construct(dp.print.PrintColorModeSettingNamed* t, dp.PrintSettingStatus status, dp.PrintColorMode* currentValue, std.PrintColorModeVector* values, dp.PrintColorMode* defaultValue, std.PrintColorModeNameTable* names) {
        PrintColorModeSettingDefault_Construct((dp.print.PrintColorModeSettingDefault*)t, status, currentValue, values, defaultValue);
        PrintColorModeNameMap_Assign((std.PrintColorModeNameMap*)((byte*)t + 36), (std.PrintColorModeNameMap*)names);
    }
    internal static unsafe void CutSpeedSettingNamed_Construct(dp.print.CutSpeedSettingNamed* t, dp.PrintSettingStatus status, dp.CutSpeed* currentValue, std.CutSpeedVector* values, dp.CutSpeed* defaultValue, std.CutSpeedNameTable* names) {
        CutSpeedSettingDefault_Construct((dp.print.CutSpeedSettingDefault*)t, status, currentValue, values, defaultValue);
        CutSpeedNameMap_Assign((std.CutSpeedNameMap*)((byte*)t + 36), (std.CutSpeedNameMap*)names);
    }
    /// <summary>
    /// Cutting-type names are assigned into the map at offset 36 once the default is stored at 32.
    /// </summary>
    internal static unsafe void CuttingTypeSettingNamed_Construct(dp.print.CuttingTypeSettingNamed* t, dp.PrintSettingStatus status, dp.CuttingType* currentValue, std.CuttingTypeVector* values, dp.CuttingType* defaultValue, std.CuttingTypeNameTable* names) {
        CuttingTypeSettingDefault_Construct((dp.print.CuttingTypeSettingDefault*)t, status, currentValue, values, defaultValue);
        CuttingTypeNameMap_Assign((std.CuttingTypeNameMap*)((byte*)t + 36), (std.CuttingTypeNameMap*)names);
    }
    internal static unsafe void DryingtimeBetweenPagesSettingNamed_Construct(dp.print.DryingtimeBetweenPagesSettingNamed* t, dp.PrintSettingStatus status, dp.DryingtimeBetweenPages* currentValue, std.DryingtimeBetweenPagesVector* values, dp.DryingtimeBetweenPages* defaultValue, std.DryingtimeBetweenPagesNameTable* names) {
        DryingtimeBetweenPagesSettingDefault_Construct((dp.print.DryingtimeBetweenPagesSettingDefault*)t, status, currentValue, values, defaultValue);
        DryingtimeBetweenPagesNameMap_Assign((std.DryingtimeBetweenPagesNameMap*)((byte*)t + 36), (std.DryingtimeBetweenPagesNameMap*)names);
    }
    internal static unsafe void DryingtimeBetweenScansSettingNamed_Construct(dp.print.DryingtimeBetweenScansSettingNamed* t, dp.PrintSettingStatus status, dp.DryingtimeBetweenScans* currentValue, std.DryingtimeBetweenScansVector* values, dp.DryingtimeBetweenScans* defaultValue, std.DryingtimeBetweenScansNameTable* names) {
        DryingtimeBetweenScansSettingDefault_Construct((dp.print.DryingtimeBetweenScansSettingDefault*)t, status, currentValue, values, defaultValue);
        DryingtimeBetweenScansNameMap_Assign((std.DryingtimeBetweenScansNameMap*)((byte*)t + 36), (std.DryingtimeBetweenScansNameMap*)names);
    }
    internal static unsafe void GrayscaleThroughModeSettingNamed_Construct(dp.print.GrayscaleThroughModeSettingNamed* t, dp.PrintSettingStatus status, dp.GrayscaleThroughMode* currentValue, std.GrayscaleThroughModeVector* values, dp.GrayscaleThroughMode* defaultValue, std.GrayscaleThroughModeNameTable* names) {
        GrayscaleThroughModeSettingDefault_Construct((dp.print.GrayscaleThroughModeSettingDefault*)t, status, currentValue, values, defaultValue);
        GrayscaleThroughModeNameMap_Assign((std.GrayscaleThroughModeNameMap*)((byte*)t + 36), (std.GrayscaleThroughModeNameMap*)names);
    }
    /// <summary>
    /// Text settings hold wide strings, so their Default part is larger than the enum ones. Their
    /// name map therefore starts at offset 76 instead of 36.
    /// </summary>
    internal static unsafe void TextSettingNamed_Construct(dp.print.TextSettingNamed* t, dp.PrintSettingStatus status, std.WideString* currentValue, std.WideStringVector* values, std.WideString* defaultValue, std.TextNameTable* names) {
        TextSettingDefault_Construct((dp.print.TextSettingDefault*)t, status, currentValue, values, defaultValue);
        TextNameMap_Assign((std.TextNameMap*)((byte*)t + 76), (std.TextNameMap*)names);
    }
    /// <summary>
    /// Job-execution-mode names are copied into offset 36 after the base and default are in place.
    /// </summary>
    internal static unsafe void JobExecutionModeSettingNamed_Construct(dp.print.JobExecutionModeSettingNamed* t, dp.PrintSettingStatus status, dp.JobExecutionMode* currentValue, std.JobExecutionModeVector* values, dp.JobExecutionMode* defaultValue, std.JobExecutionModeNameTable* names) {
        JobExecutionModeSettingDefault_Construct((dp.print.JobExecutionModeSettingDefault*)t, status, currentValue, values, defaultValue);
        JobExecutionModeNameMap_Assign((std.JobExecutionModeNameMap*)((byte*)t + 36), (std.JobExecutionModeNameMap*)names);
    }
    internal static unsafe void JobExecutionTimingSettingNamed_Construct(dp.print.JobExecutionTimingSettingNamed* t, dp.PrintSettingStatus status, dp.JobExecutionTiming* currentValue, std.JobExecutionTimingVector* values, dp.JobExecutionTiming* defaultValue, std.JobExecutionTimingNameTable* names) {
        JobExecutionTimingSettingDefault_Construct((dp.print.JobExecutionTimingSettingDefault*)t, status, currentValue, values, defaultValue);
        JobExecutionTimingNameMap_Assign((std.JobExecutionTimingNameMap*)((byte*)t + 36), (std.JobExecutionTimingNameMap*)names);
    }
    internal static unsafe void MarginBorderlessLevelSettingNamed_Construct(dp.print.MarginBorderlessLevelSettingNamed* t, dp.PrintSettingStatus status, dp.MarginBorderlessLevel* currentValue, std.MarginBorderlessLevelVector* values, dp.MarginBorderlessLevel* defaultValue, std.MarginBorderlessLevelNameTable* names) {
        MarginBorderlessLevelSettingDefault_Construct((dp.print.MarginBorderlessLevelSettingDefault*)t, status, currentValue, values, defaultValue);
        MarginBorderlessLevelNameMap_Assign((std.MarginBorderlessLevelNameMap*)((byte*)t + 36), (std.MarginBorderlessLevelNameMap*)names);
    }
    internal static unsafe void MediaCenterSettingNamed_Construct(dp.print.MediaCenterSettingNamed* t, dp.PrintSettingStatus status, dp.MediaCenter* currentValue, std.MediaCenterVector* values, dp.MediaCenter* defaultValue, std.MediaCenterNameTable* names) {
        MediaCenterSettingDefault_Construct((dp.print.MediaCenterSettingDefault*)t, status, currentValue, values, defaultValue);
        MediaCenterNameMap_Assign((std.MediaCenterNameMap*)((byte*)t + 36), (std.MediaCenterNameMap*)names);
    }
    internal static unsafe void PaperSaveSettingNamed_Construct(dp.print.PaperSaveSettingNamed* t, dp.PrintSettingStatus status, dp.PaperSave* currentValue, std.PaperSaveVector* values, dp.PaperSave* defaultValue, std.PaperSaveNameTable* names) {
        PaperSaveSettingDefault_Construct((dp.print.PaperSaveSettingDefault*)t, status, currentValue, values, defaultValue);
        PaperSaveNameMap_Assign((std.PaperSaveNameMap*)((byte*)t + 36), (std.PaperSaveNameMap*)names);
    }
    internal static unsafe void PrintColorModeIntentSettingNamed_Construct(dp.print.PrintColorModeIntentSettingNamed* t, dp.PrintSettingStatus status, dp.PrintColorModeIntent* currentValue, std.PrintColorModeIntentVector* values, dp.PrintColorModeIntent* defaultValue, std.PrintColorModeIntentNameTable* names) {
        PrintColorModeIntentSettingDefault_Construct((dp.print.PrintColorModeIntentSettingDefault*)t, status, currentValue, values, defaultValue);
        PrintColorModeIntentNameMap_Assign((std.PrintColorModeIntentNameMap*)((byte*)t + 36), (std.PrintColorModeIntentNameMap*)names);
    }
    internal static unsafe void PrintQualitySettingNamed_Construct(dp.print.PrintQualitySettingNamed* t, dp.PrintSettingStatus status, dp.PrintQuality* currentValue, std.PrintQualityVector* values, dp.PrintQuality* defaultValue, std.PrintQualityNameTable* names) {
        PrintQualitySettingDefault_Construct((dp.print.PrintQualitySettingDefault*)t, status, currentValue, values, defaultValue);
        PrintQualityNameMap_Assign((std.PrintQualityNameMap*)((byte*)t + 36), (std.PrintQualityNameMap*)names);
    }
    /// <summary>
    /// Roll-media-width names go to offset 36. The same name-map type is later torn down through
    /// RollMediaWidthNameTable_Destroy.
    /// </summary>
    internal static unsafe void RollMediaWidthSettingNamed_Construct(dp.print.RollMediaWidthSettingNamed* t, dp.PrintSettingStatus status, dp.RollMediaWidth* currentValue, std.RollMediaWidthVector* values, dp.RollMediaWidth* defaultValue, std.RollMediaWidthNameTable* names) {
        RollMediaWidthSettingDefault_Construct((dp.print.RollMediaWidthSettingDefault*)t, status, currentValue, values, defaultValue);
        RollMediaWidthNameMap_Assign((std.RollMediaWidthNameMap*)((byte*)t + 36), (std.RollMediaWidthNameMap*)names);
    }
    internal static unsafe void RollPaperTopMarginSettingNamed_Construct(dp.print.RollPaperTopMarginSettingNamed* t, dp.PrintSettingStatus status, dp.RollPaperTopMargin* currentValue, std.RollPaperTopMarginVector* values, dp.RollPaperTopMargin* defaultValue, std.RollPaperTopMarginNameTable* names) {
        RollPaperTopMarginSettingDefault_Construct((dp.print.RollPaperTopMarginSettingDefault*)t, status, currentValue, values, defaultValue);
        RollPaperTopMarginNameMap_Assign((std.RollPaperTopMarginNameMap*)((byte*)t + 36), (std.RollPaperTopMarginNameMap*)names);
    }
    internal static unsafe void PrintHeadWaySettingNamed_Construct(dp.print.PrintHeadWaySettingNamed* t, dp.PrintSettingStatus status, dp.PrintHeadWay* currentValue, std.PrintHeadWayVector* values, dp.PrintHeadWay* defaultValue, std.PrintHeadWayNameTable* names) {
        PrintHeadWaySettingDefault_Construct((dp.print.PrintHeadWaySettingDefault*)t, status, currentValue, values, defaultValue);
        PrintHeadWayNameMap_Assign((std.PrintHeadWayNameMap*)((byte*)t + 36), (std.PrintHeadWayNameMap*)names);
    }
    internal static unsafe void PrintPurposeSettingNamed_Construct(dp.print.PrintPurposeSettingNamed* t, dp.PrintSettingStatus status, dp.PrintPurpose* currentValue, std.PrintPurposeVector* values, dp.PrintPurpose* defaultValue, std.PrintPurposeNameTable* names) {
        PrintPurposeSettingDefault_Construct((dp.print.PrintPurposeSettingDefault*)t, status, currentValue, values, defaultValue);
        PrintPurposeNameMap_Assign((std.PrintPurposeNameMap*)((byte*)t + 36), (std.PrintPurposeNameMap*)names);
    }
    /// <summary>
    /// The name table is destroyed through the name map's destroy, the same table-as-map cast that
    /// the Named constructors use when they assign names.
    /// </summary>
    internal static unsafe void RollMediaWidthNameTable_Destroy(std.RollMediaWidthNameTable* t) {
        RollMediaWidthNameMap_Destroy((std.RollMediaWidthNameMap*)t);
    }
    /// <summary>
    /// Assignment clears the target and then fills it from right. The t != right guard is needed
    /// because, on self-assignment, the clear would empty the source before the copy and leave the
    /// map empty. The method returns t so calls can be chained.
    /// </summary>
    internal static unsafe std.PrintPurposeNameMap* PrintPurposeNameMap_Assign(std.PrintPurposeNameMap* t, std.PrintPurposeNameMap* right) {
        if (t != right) {
            PrintPurposeNameMap_Clear(t);
            std.PrintPurposeNameMap._Copy_tag tag = new std.PrintPurposeNameMap._Copy_tag();
            PrintPurposeNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    /// <summary>
    /// Same clear-then-copy assignment with a self-assignment guard, for print-head-way names.
    /// </summary>
    internal static unsafe std.PrintHeadWayNameMap* PrintHeadWayNameMap_Assign(std.PrintHeadWayNameMap* t, std.PrintHeadWayNameMap* right) {
        if (t != right) {
            PrintHeadWayNameMap_Clear(t);
            std.PrintHeadWayNameMap._Copy_tag tag = new std.PrintHeadWayNameMap._Copy_tag();
            PrintHeadWayNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    /// <summary>
    /// Same guarded clear-then-copy, for top-margin names.
    /// </summary>
    internal static unsafe std.RollPaperTopMarginNameMap* RollPaperTopMarginNameMap_Assign(std.RollPaperTopMarginNameMap* t, std.RollPaperTopMarginNameMap* right) {
        if (t != right) {
            RollPaperTopMarginNameMap_Clear(t);
            std.RollPaperTopMarginNameMap._Copy_tag tag = new std.RollPaperTopMarginNameMap._Copy_tag();
            RollPaperTopMarginNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    /// <summary>
    /// Frees the tree's head node, whose pointer is the first word of the storage. The 44-byte size
    /// must match the node size used by RollMediaWidthNodeAllocator_Allocate.
    /// </summary>
    internal static unsafe void RollMediaWidthTree_FreeHead(std.RollMediaWidthTreeStorage* t) {
        Deallocate(*(void**)t, 44u);
    }
    /// <summary>
    /// Guarded clear-then-copy for roll-media-width names, used by
    /// RollMediaWidthSettingNamed_Construct.
    /// </summary>
    internal static unsafe std.RollMediaWidthNameMap* RollMediaWidthNameMap_Assign(std.RollMediaWidthNameMap* t, std.RollMediaWidthNameMap* right) {
        if (t != right) {
            RollMediaWidthNameMap_Clear(t);
            std.RollMediaWidthNameMap._Copy_tag tag = new std.RollMediaWidthNameMap._Copy_tag();
            RollMediaWidthNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.PrintQualityNameMap* PrintQualityNameMap_Assign(std.PrintQualityNameMap* t, std.PrintQualityNameMap* right) {
        if (t != right) {
            PrintQualityNameMap_Clear(t);
            std.PrintQualityNameMap._Copy_tag tag = new std.PrintQualityNameMap._Copy_tag();
            PrintQualityNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.PrintColorModeIntentNameMap* PrintColorModeIntentNameMap_Assign(std.PrintColorModeIntentNameMap* t, std.PrintColorModeIntentNameMap* right) {
        if (t != right) {
            PrintColorModeIntentNameMap_Clear(t);
            std.PrintColorModeIntentNameMap._Copy_tag tag = new std.PrintColorModeIntentNameMap._Copy_tag();
            PrintColorModeIntentNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.PaperSaveNameMap* PaperSaveNameMap_Assign(std.PaperSaveNameMap* t, std.PaperSaveNameMap* right) {
        if (t != right) {
            PaperSaveNameMap_Clear(t);
            std.PaperSaveNameMap._Copy_tag tag = new std.PaperSaveNameMap._Copy_tag();
            PaperSaveNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.MediaCenterNameMap* MediaCenterNameMap_Assign(std.MediaCenterNameMap* t, std.MediaCenterNameMap* right) {
        if (t != right) {
            MediaCenterNameMap_Clear(t);
            std.MediaCenterNameMap._Copy_tag tag = new std.MediaCenterNameMap._Copy_tag();
            MediaCenterNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.MarginBorderlessLevelNameMap* MarginBorderlessLevelNameMap_Assign(std.MarginBorderlessLevelNameMap* t, std.MarginBorderlessLevelNameMap* right) {
        if (t != right) {
            MarginBorderlessLevelNameMap_Clear(t);
            std.MarginBorderlessLevelNameMap._Copy_tag tag = new std.MarginBorderlessLevelNameMap._Copy_tag();
            MarginBorderlessLevelNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.JobExecutionTimingNameMap* JobExecutionTimingNameMap_Assign(std.JobExecutionTimingNameMap* t, std.JobExecutionTimingNameMap* right) {
        if (t != right) {
            JobExecutionTimingNameMap_Clear(t);
            std.JobExecutionTimingNameMap._Copy_tag tag = new std.JobExecutionTimingNameMap._Copy_tag();
            JobExecutionTimingNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.JobExecutionModeNameMap* JobExecutionModeNameMap_Assign(std.JobExecutionModeNameMap* t, std.JobExecutionModeNameMap* right) {
        if (t != right) {
            JobExecutionModeNameMap_Clear(t);
            std.JobExecutionModeNameMap._Copy_tag tag = new std.JobExecutionModeNameMap._Copy_tag();
            JobExecutionModeNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    /// <summary>
    /// Text names use the same guarded clear-then-copy. The target is the map at offset 76 of a
    /// TextSettingNamed.
    /// </summary>
    internal static unsafe std.TextNameMap* TextNameMap_Assign(std.TextNameMap* t, std.TextNameMap* right) {
        if (t != right) {
            TextNameMap_Clear(t);
            std.TextNameMap._Copy_tag tag = new std.TextNameMap._Copy_tag();
            TextNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.GrayscaleThroughModeNameMap* GrayscaleThroughModeNameMap_Assign(std.GrayscaleThroughModeNameMap* t, std.GrayscaleThroughModeNameMap* right) {
        if (t != right) {
            GrayscaleThroughModeNameMap_Clear(t);
            std.GrayscaleThroughModeNameMap._Copy_tag tag = new std.GrayscaleThroughModeNameMap._Copy_tag();
            GrayscaleThroughModeNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.DryingtimeBetweenScansNameMap* DryingtimeBetweenScansNameMap_Assign(std.DryingtimeBetweenScansNameMap* t, std.DryingtimeBetweenScansNameMap* right) {
        if (t != right) {
            DryingtimeBetweenScansNameMap_Clear(t);
            std.DryingtimeBetweenScansNameMap._Copy_tag tag = new std.DryingtimeBetweenScansNameMap._Copy_tag();
            DryingtimeBetweenScansNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.DryingtimeBetweenPagesNameMap* DryingtimeBetweenPagesNameMap_Assign(std.DryingtimeBetweenPagesNameMap* t, std.DryingtimeBetweenPagesNameMap* right) {
        if (t != right) {
            DryingtimeBetweenPagesNameMap_Clear(t);
            std.DryingtimeBetweenPagesNameMap._Copy_tag tag = new std.DryingtimeBetweenPagesNameMap._Copy_tag();
            DryingtimeBetweenPagesNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.CuttingTypeNameMap* CuttingTypeNameMap_Assign(std.CuttingTypeNameMap* t, std.CuttingTypeNameMap* right) {
        if (t != right) {
            CuttingTypeNameMap_Clear(t);
            std.CuttingTypeNameMap._Copy_tag tag = new std.CuttingTypeNameMap._Copy_tag();
            CuttingTypeNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.CutSpeedNameMap* CutSpeedNameMap_Assign(std.CutSpeedNameMap* t, std.CutSpeedNameMap* right) {
        if (t != right) {
            CutSpeedNameMap_Clear(t);
            std.CutSpeedNameMap._Copy_tag tag = new std.CutSpeedNameMap._Copy_tag();
            CutSpeedNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.PrintColorModeNameMap* PrintColorModeNameMap_Assign(std.PrintColorModeNameMap* t, std.PrintColorModeNameMap* right) {
        if (t != right) {
            PrintColorModeNameMap_Clear(t);
            std.PrintColorModeNameMap._Copy_tag tag = new std.PrintColorModeNameMap._Copy_tag();
            PrintColorModeNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    internal static unsafe std.ClearCoatNameMap* ClearCoatNameMap_Assign(std.ClearCoatNameMap* t, std.ClearCoatNameMap* right) {
        if (t != right) {
            ClearCoatNameMap_Clear(t);
            std.ClearCoatNameMap._Copy_tag tag = new std.ClearCoatNameMap._Copy_tag();
            ClearCoatNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    /// <summary>
    /// Guarded clear-then-copy for calibration names, called from
    /// CalibrationSettingNamed_Construct.
    /// </summary>
    internal static unsafe std.CalibrationNameMap* CalibrationNameMap_Assign(std.CalibrationNameMap* t, std.CalibrationNameMap* right) {
        if (t != right) {
            CalibrationNameMap_Clear(t);
            std.CalibrationNameMap._Copy_tag tag = new std.CalibrationNameMap._Copy_tag();
            CalibrationNameMap_CopyFrom(t, right, tag);
        }
        return t;
    }
    /// <summary>
    /// Copies the map's first word, its head pointer, into the iterator, so the result refers to
    /// the head node and not to a stored element.
    /// </summary>
    internal static unsafe std.RollMediaWidthNameIterator* RollMediaWidthNameMap_HeadIterator(std.RollMediaWidthNameMap* t, std.RollMediaWidthNameIterator* result) {
        *(int*)result = *(int*)t;
        return result;
    }
    internal static unsafe std.NameTreeNode* NameNodeAllocator_Allocate(std.NameNodeAllocator* t, uint count) {
        // This product may already have wrapped for huge counts. It is only used on the branches
        // reached after count has passed the range check.
        uint bytes = count * 44u;
        void* memory;
        if (count > 97612893u) {
            memory = AllocateAligned(uint.MaxValue);
        } else if (bytes >= 4096u) {
            memory = AllocateAligned(bytes);
        } else if (bytes != 0u) {
            memory = @new(bytes);
        } else {
            memory = null;
        }
        return (std.NameTreeNode*)memory;
    }
    /// <summary>
    /// Frees count * 44 bytes, so the caller must pass the same count it allocated with. The size
    /// then matches the path that NameNodeAllocator_Allocate chose.
    /// </summary>
    internal static unsafe void NameNodeAllocator_Deallocate(std.NameNodeAllocator* t, std.NameTreeNode* ptr, uint count) {
        Deallocate((void*)ptr, count * 44u);
    }
    /// <summary>
    /// Same sizing, overflow limit and path choice as NameNodeAllocator_Allocate, for
    /// roll-media-width nodes of the same 44-byte size.
    /// </summary>
    internal static unsafe std.RollMediaWidthTreeNode* RollMediaWidthNodeAllocator_Allocate(std.RollMediaWidthNodeAllocator* t, uint count) {
        uint bytes = count * 44u;
        void* memory;
        if (count > 97612893u) {
            memory = AllocateAligned(uint.MaxValue);
        } else if (bytes >= 4096u) {
            memory = AllocateAligned(bytes);
        } else if (bytes != 0u) {
            memory = @new(bytes);
        } else {
            memory = null;
        }
        return (std.RollMediaWidthTreeNode*)memory;
    }
    internal static unsafe void RollMediaWidthNodeAllocator_Deallocate(std.RollMediaWidthNodeAllocator* t, std.RollMediaWidthTreeNode* ptr, uint count) {
        Deallocate((void*)ptr, count * 44u);
    }
    /// <summary>
    /// An iterator is just the node pointer, written into its first word.
    /// </summary>
    internal static unsafe std.RollMediaWidthTreeIterator* RollMediaWidthTreeIterator_Construct(std.RollMediaWidthTreeIterator* t, std.RollMediaWidthTreeNode* node, std.RollMediaWidthTreeValue* list) {
        *(std.RollMediaWidthTreeNode**)t = node;
        return t;
    }
    /// <summary>
    /// Frees exactly one 44-byte roll-media-width node.
    /// </summary>
    internal static unsafe void RollMediaWidthNodeAllocator_FreeNode(std.RollMediaWidthNodeAllocator* allocator, std.RollMediaWidthTreeNode* ptr) {
        Deallocate((void*)ptr, 44u);
    }
    /// <summary>
    /// Frees one 44-byte name-tree node, the size NameNodeAllocator_Allocate uses per node.
    /// </summary>
    internal static unsafe void NameTree_FreeNode(std.NameTreeStorage* t, std.NameTreeNode* node) {
        Deallocate((void*)node, 44u);
    }
    internal static unsafe void RollMediaWidthTree_FreeNode(std.RollMediaWidthTreeStorage* t, std.RollMediaWidthTreeNode* node) {
        Deallocate((void*)node, 44u);
    }
    /// <summary>
    /// Teardown is delegated wholly to the bool base part. Job collate data adds no destroy step of
    /// its own.
    /// </summary>
    internal static unsafe void JobCollatePrintSettingData_Destroy(dp.print.JobCollatePrintSettingData* t) {
        BoolSettingBase_Destroy((dp.print.BoolSettingBase*)t);
    }
    internal static unsafe void JobCreatePerPageData_Destroy(dp.print.JobCreatePerPageData* t) {
        BoolSettingBase_Destroy((dp.print.BoolSettingBase*)t);
    }
    /// <summary>
    /// Roll-media-width data is torn down through its Named form, the level that holds the name map
    /// at offset 36.
    /// </summary>
    internal static unsafe void RollMediaWidthSettingData_Destroy(dp.print.RollMediaWidthSettingData* t) {
        RollMediaWidthSettingNamed_Destroy((dp.print.RollMediaWidthSettingNamed*)t);
    }
    internal static unsafe void RollMediaWidthSizeSettingData_Destroy(dp.print.RollMediaWidthSizeSettingData* t) {
        RollMediaWidthSizeSettingBase_Destroy((dp.print.RollMediaWidthSizeSettingBase*)t);
    }
    /// <summary>
    /// Both identifier-valued settings, the app filter ID and the ICC profile, are destroyed
    /// through their shared identifier base.
    /// </summary>
    internal static unsafe void AppFilterIDSettingData_Destroy(dp.print.AppFilterIDSettingData* t) {
        IdentifierSettingBase_Destroy((dp.print.IdentifierSettingBase*)t);
    }
    internal static unsafe void IccProfileSettingData_Destroy(dp.print.IccProfileSettingData* t) {
        IdentifierSettingBase_Destroy((dp.print.IdentifierSettingBase*)t);
    }
    internal static unsafe void Rotate90AngleSettingData_Destroy(dp.print.Rotate90AngleSettingData* t) {
        BoolSettingBase_Destroy((dp.print.BoolSettingBase*)t);
    }
    internal static unsafe void BoolSettingDefault_Destroy(dp.print.BoolSettingDefault* t) {
        BoolSettingBase_Destroy((dp.print.BoolSettingBase*)t);
    }
    /// <summary>
    /// Reads the Impl pointer held in the single field of other and hands that raw pointer to
    /// ImplPointer_Assign on t. The other holder itself is not passed. The method returns t.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dp.print.PrintSettingManager* PrintSettingManager_Assign(dp.print.PrintSettingManager* t, dp.print.PrintSettingManager* other) {
        dp.print.PrintSettingManager.Impl* impl = *(dp.print.PrintSettingManager.Impl**)other;
        ImplPointer_Assign((std.ImplPointer*)t, impl);
        return t;
    }
    /// <summary>
    /// Destroying the manager means destroying its Impl holder. The null and non-null cases are
    /// handled in ImplPointer_Destroy.
    /// </summary>
    internal static unsafe void PrintSettingManager_Destroy(dp.print.PrintSettingManager* t) {
        ImplPointer_Destroy((std.ImplPointer*)t);
    }
    /// <summary>
    /// Copies every setting from prevSettingManager in ascending ID order, 0 through 38. The bound
    /// 39 must cover every PrintSettingID value; any higher ID would be left at its current value.
    /// </summary>
    internal static unsafe void PrintSettingManager_CopyAllFrom(dp.print.PrintSettingManager* t, dp.print.PrintSettingManager* prevSettingManager) {
        for (int id = 0; id < 39; id++) {
            PrintSettingManager_CopySetting(t, (dp.print.PrintSettingID)id, prevSettingManager);
        }
    }
    /// <summary>
    /// Only the value vector at offset 4 of an entry needs teardown. The entry's first four bytes
    /// are left as they are.
    /// </summary>
    internal static unsafe void SettingEntry_Destroy(std.SettingEntry* t) {
        ValueVector_Destroy((std.ValueVector*)((byte*)t + 4));
    }
    internal static unsafe void SettingEntryMap_Destroy(std.SettingEntryMap* t) {
        SettingEntryTree_Destroy((std.SettingEntryTree*)t);
    }
    /// <summary>
    /// The manager's only field is the Impl pointer. *(int*)t reads that pointer as an int and adds
    /// the byte offset of the force-paper-out setting, 560. The stored setting value is then mapped
    /// to dp.ForcePaperOut. Every query and setter below follows this pattern with its own offset,
    /// so the manager must hold a non-null Impl before any of them is called.
    /// </summary>
    internal static unsafe dp.ForcePaperOut PrintSettingManager_GetForcePaperOut(dp.print.PrintSettingManager* t) {
        return ForcePaperOut_FromSetting(ForcePaperOutSetting_GetValue(*(int*)t + 560));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrintSettingManager_IsOptionEnabled(dp.print.PrintSettingManager* t) {
        // Only dp.PrintSettingStatus.Enabled gives true. Every other status of the setting at
        // offset 96 reads as false.
        return Setting_GetStatus(*(int*)t + 96) == dp.PrintSettingStatus.Enabled;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrintSettingManager_IsPrimaryOptionOn(dp.print.PrintSettingManager* t) {
        // Reads the on/off state of the setting at offset 332 of the Impl.
        return PrimaryOptionSetting_IsOn(*(int*)t + 332);
    }
    /// <summary>
    /// The mode is written before PrintSettingManager_OnSettingChanged runs, so the refresh of
    /// dependent settings sees the new mode. Swapping the two calls would refresh against the old
    /// mode.
    /// </summary>
    internal static unsafe void PrintSettingManager_SetFitRollMode(dp.print.PrintSettingManager* t, dp.FitRollMode fitRollMode) {
        FitRollSetting_SetMode(*(int*)t + 688, fitRollMode);
        PrintSettingManager_OnSettingChanged(t, dp.print.PrintSettingID.FitRoll);
    }
    /// <summary>
    /// The aspect ratio is kept in the same setting as the fit-roll mode (offset 688). Its change
    /// is therefore reported under PrintSettingID.FitRoll, and it gets the same write-then-refresh
    /// order.
    /// </summary>
    internal static unsafe void PrintSettingManager_SetAspectRatio(dp.print.PrintSettingManager* t, double aspectRatio) {
        FitRollSetting_SetAspectRatio(*(int*)t + 688, aspectRatio);
        PrintSettingManager_OnSettingChanged(t, dp.print.PrintSettingID.FitRoll);
    }
    /// <summary>
    /// Writes the flag at offset 644, then reports ForceOn so that settings depending on it are
    /// refreshed with the new value.
    /// </summary>
    internal static unsafe void PrintSettingManager_SetForceOn(dp.print.PrintSettingManager* t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isForceON) {
        ForceOnSetting_SetForceOn(*(int*)t + 644, isForceON);
        PrintSettingManager_OnSettingChanged(t, dp.print.PrintSettingID.ForceOn);
    }
    /// <summary>
    /// The finest-quality flag lives at offset 796, but its change is reported under
    /// PrintSettingID.PrintQuality. Settings tied to print quality are refreshed after the flag
    /// changes.
    /// </summary>
    internal static unsafe void PrintSettingManager_SetUseFinestQuality(dp.print.PrintSettingManager* t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool useFinestQuality) {
        FinestQualitySetting_SetUseFinest(*(int*)t + 796, useFinestQuality);
        PrintSettingManager_OnSettingChanged(t, dp.print.PrintSettingID.PrintQuality);
    }
    /// <summary>
    /// Queries the same offset-688 setting that PrintSettingManager_SetFitRollMode and
    /// PrintSettingManager_SetAspectRatio write.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrintSettingManager_IsFitRollEnabled(dp.print.PrintSettingManager* t) {
        return FitRollSetting_IsEnabled(*(int*)t + 688);
    }
    /// <summary>
    /// Returns the mode from offset 688. After PrintSettingManager_SetFitRollMode it reflects the
    /// value passed there, as far as FitRollSetting_GetMode returns what FitRollSetting_SetMode
    /// stored.
    /// </summary>
    internal static unsafe dp.FitRollMode PrintSettingManager_GetFitRollMode(dp.print.PrintSettingManager* t) {
        return FitRollSetting_GetMode(*(int*)t + 688);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrintSettingManager_IsAdvancedOptionOn(dp.print.PrintSettingManager* t) {
        // Offset 1700 lies inside the 1744-byte Impl that ImplPointer_Destroy frees.
        return AdvancedOptionSetting_IsOn(*(int*)t + 1700);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PrintSettingManager_IsSecondaryOptionOn(dp.print.PrintSettingManager* t) {
        // Reads the on/off state of the setting at offset 516.
        return SecondaryOptionSetting_IsOn(*(int*)t + 516);
    }
    /// <summary>
    /// A null Impl pointer is allowed and does nothing. Otherwise the Impl is destructed and then
    /// its 1744 bytes are freed, in that order, because Impl_Destruct needs the memory intact while
    /// it runs.
    /// </summary>
    internal static unsafe void ImplPointer_Destroy(std.ImplPointer* t) {
        dp.print.PrintSettingManager.Impl* impl = *(dp.print.PrintSettingManager.Impl**)t;
        if (impl != null) {
            Impl_Destruct(impl);
            delete((void*)impl, 1744u);
        }
    }
    /// <summary>
    /// Copies the three words of right into t, then zeroes right's three words. After this, right
    /// no longer refers to the buffer, so destroying right later releases nothing that t now holds.
    /// </summary>
    internal static unsafe std.ValueVector* ValueVector_MoveAssign(std.ValueVector* t, std.ValueVector* right) {
        if (t != right) {
            ValueVector_Destroy(t);
        }
        *(int*)t = *(int*)right;
        *(int*)((byte*)t + 4) = *(int*)((byte*)right + 4);
        *(int*)((byte*)t + 8) = *(int*)((byte*)right + 8);
        *(int*)right = 0;
        *(int*)((byte*)right + 4) = 0;
        *(int*)((byte*)right + 8) = 0;
        return t;
    }
    /// <summary>
    /// Capacity is the byte distance between the first and third words, divided by the 28-byte
    /// record size. Growth adds half the old capacity: capacity 10 grows to 15, which is returned
    /// for newSize 11, while newSize 20 wins over 15. If the grown value would pass 153391689, the
    /// most 28-byte records whose size fits in uint, the method returns newSize unchanged.
    /// </summary>
    internal static unsafe uint SettingRecordVector_CalculateGrowth(std.SettingRecordVector* t, uint newSize) {
        uint oldCapacity = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 28);
        uint half = oldCapacity >> 1;
        // The test is written as old > max - half rather than old + half > max, so the check
        // itself cannot overflow.
        if (oldCapacity > 153391689u - half) {
            return newSize;
        }
        uint geometric = half + oldCapacity;
        if (geometric >= newSize) {
            return geometric;
        }
        return newSize;
    }
    /// <summary>
    /// Destroying the record vector means tidying it, which releases its storage through
    /// SettingRecordVector_Tidy.
    /// </summary>
    internal static unsafe void SettingRecordVector_Destroy(std.SettingRecordVector* t) {
        SettingRecordVector_Tidy(t);
    }
    /// <summary>
    /// Same allocation scheme as the node allocators, for 28-byte records. The limit is 153391689
    /// because 153391689 * 28 = 4294967292 still fits in uint; above it, uint.MaxValue is
    /// requested.
    /// </summary>
    internal static unsafe std.SettingRecord* SettingRecordAllocator_Allocate(std.SettingRecordAllocator* t, uint count) {
        uint bytes = count * 28u;
        void* memory;
        if (count > 153391689u) {
            memory = AllocateAligned(uint.MaxValue);
        } else if (bytes >= 4096u) {
            memory = AllocateAligned(bytes);
        } else if (bytes != 0u) {
            memory = @new(bytes);
        } else {
            memory = null;
        }
        return (std.SettingRecord*)memory;
    }
    internal static unsafe void SettingRecordAllocator_Deallocate(std.SettingRecordAllocator* t, std.SettingRecord* ptr, uint count) {
        Deallocate((void*)ptr, count * 28u);
    }
    /// <summary>
    /// The setting-entry head node is 32 bytes, the same size as every setting-entry node.
    /// </summary>
    internal static unsafe void SettingEntryStorage_FreeHead(std.SettingEntryStorage* t) {
        Deallocate(*(void**)t, 32u);
    }
    /// <summary>
    /// The new pointer is stored before the old Impl is destroyed, so during Impl_Destruct the
    /// holder already refers to the replacement and not to the object being torn down. A null old
    /// pointer skips destruction.
    /// </summary>
    internal static unsafe void ImplPointer_Reset(std.ImplPointer* t, dp.print.PrintSettingManager.Impl* ptr) {
        dp.print.PrintSettingManager.Impl* old = *(dp.print.PrintSettingManager.Impl**)t;
        *(dp.print.PrintSettingManager.Impl**)t = ptr;
        if (old != null) {
            Impl_Destruct(old);
            delete((void*)old, 1744u);
        }
    }
    internal static unsafe std.SettingEntryNodeIterator* SettingEntryNodeIterator_Construct(std.SettingEntryNodeIterator* t, std.SettingEntryNode* node, std.SettingEntryTreeValue* list) {
        *(std.SettingEntryNode**)t = node;
        return t;
    }
    /// <summary>
    /// The head and size words start at zero, and then the head word is replaced by a freshly
    /// allocated sentinel node. Even an empty tree owns this node, which
    /// SettingEntryStorage_FreeHead releases.
    /// </summary>
    internal static unsafe std.SettingEntryStorage* SettingEntryStorage_Construct(std.SettingEntryStorage* t, std.SettingEntryTreeArgs* arg) {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(std.SettingEntryNode**)t = SettingEntryStorage_AllocateHead(t);
        return t;
    }
    internal static unsafe std.SettingEntryIterator* SettingEntryTree_HeadIterator(std.SettingEntryTree* t, std.SettingEntryIterator* result) {
        *(int*)result = *(int*)t;
        return result;
    }
    /// <summary>
    /// Same zero-then-allocate-head setup for name trees. The sentinel is freed later as a 44-byte
    /// node.
    /// </summary>
    internal static unsafe std.NameTreeStorage* NameTreeStorage_Construct(std.NameTreeStorage* t, std.NameTreeArgs* arg) {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(std.NameTreeNode**)t = NameTree_AllocateHead(t);
        return t;
    }
    /// <summary>
    /// Same setup for roll-media-width trees. RollMediaWidthTree_FreeHead releases the head.
    /// </summary>
    internal static unsafe std.RollMediaWidthTreeStorage* RollMediaWidthTreeStorage_Construct(std.RollMediaWidthTreeStorage* t, std.RollMediaWidthTreeArgs* arg) {
        *(int*)t = 0;
        *(int*)((byte*)t + 4) = 0;
        *(std.RollMediaWidthTreeNode**)t = RollMediaWidthTree_AllocateHead(t);
        return t;
    }
    /// <summary>
    /// Erases a whole subtree. For each node it recurses into the branch at offset 8, steps to the
    /// branch at offset 0, then destroys the node's entry vector and frees its 32 bytes. The walk
    /// stops at a node whose byte at offset 13 is nonzero, which marks the sentinel, so the
    /// sentinel is never freed here. Only the offset-8 branches add recursion depth; the offset-0
    /// branch is walked by the loop.
    /// </summary>
    internal static unsafe void SettingEntryTree_EraseSubtree(std.SettingEntryTree* t, std.SettingEntryNode* rootNode) {
        std.SettingEntryNode* node = rootNode;
        while (*(sbyte*)((byte*)node + 13) == 0) {
            SettingEntryTree_EraseSubtree(t, *(std.SettingEntryNode**)((byte*)node + 8));
            // The next node is read before rootNode is freed, because the link is gone once
            // Deallocate runs.
            node = *(std.SettingEntryNode**)node;
            // The entry starts 16 bytes into the node, and its vector sits 4 bytes further in, as
            // in SettingEntry_Destroy.
            std.SettingEntry* entry = (std.SettingEntry*)((byte*)rootNode + 16);
            ValueVector_Destroy((std.ValueVector*)((byte*)entry + 4));
            Deallocate((void*)rootNode, 32u);
            rootNode = node;
        }
    }
    internal static unsafe std.SettingEntryNode* SettingEntryAllocator_Allocate(std.SettingEntryAllocator* t, uint count) {
        uint bytes = count * 32u;
        void* memory;
        if (count > 134217727u) {
            memory = AllocateAligned(uint.MaxValue);
        } else if (bytes >= 4096u) {
            memory = AllocateAligned(bytes);
        } else if (bytes != 0u) {
            memory = @new(bytes);
        } else {
            memory = null;
        }
        return (std.SettingEntryNode*)memory;
    }
    /// <summary>
    /// Frees count * 32 bytes, so count must match the original allocation.
    /// </summary>
    internal static unsafe void SettingEntryAllocator_Deallocate(std.SettingEntryAllocator* t, std.SettingEntryNode* ptr, uint count) {
        Deallocate((void*)ptr, count * 32u);
    }
    /// <summary>
    /// Plain pointers need no conversion, so the pointer is returned as given.
    /// </summary>
    internal static unsafe std.SettingRecord* SettingRecord_Unfancy(std.SettingRecord* ptr) {
        return ptr;
    }
    internal static unsafe void SettingEntryAllocator_FreeNode(std.SettingEntryAllocator* allocator, std.SettingEntryNode* ptr) {
        Deallocate((void*)ptr, 32u);
    }
    /// <summary>
    /// Frees one 32-byte node without touching its entry. Any value vector it holds must be
    /// destroyed first, as SettingEntryTree_DestroyNode does.
    /// </summary>
    internal static unsafe void SettingEntryStorage_FreeNode(std.SettingEntryStorage* t, std.SettingEntryNode* node) {
        Deallocate((void*)node, 32u);
    }
    /// <summary>
    /// Performs the same two steps as one pass of the erase loop: destroy the entry's value vector,
    /// then free the 32-byte node. Freeing first would make the vector's destroy read released
    /// memory.
    /// </summary>
    internal static unsafe void SettingEntryTree_DestroyNode(std.SettingEntryTree* t, std.SettingEntryNode* newNode) {
        std.SettingEntry* entry = (std.SettingEntry*)((byte*)newNode + 16);
        ValueVector_Destroy((std.ValueVector*)((byte*)entry + 4));
        Deallocate((void*)newNode, 32u);
    }
}
