/*
 * Keeps the callback pointers of MainWindowPresentationModel in internal static IntPtr fields,
 * each written by one private installer in MainWindowPresentationModelLink that takes a void
 * pointer and stores it as an IntPtr. Because the fields are static, each slot holds one pointer
 * for the whole process, shared by every instance of the model, and installing again replaces the
 * earlier pointer. Within this file the stored pointers are read only by the ConstructedSlot and
 * DestructingSlot getters, which hand two of them to the WindowPresentationModel base. The fields
 * and the installers are listed in the same ordinal name order and pair one to one by name.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.MainWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MainWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Holds the pointer last given to
        /// InstallBasicSettingsPanelUserControlViewModelChangedDelegate. Like every field below, it
        /// is IntPtr.Zero, the default for a static field, until its installer runs, so code that
        /// reads a slot before installation gets zero. The fields are internal rather than private
        /// because the link class that writes them is in another namespace; internal still limits
        /// them to this assembly.
        /// </summary>
        internal static IntPtr basicSettingsPanelUserControlViewModelChangedCallback_;
        /// <summary>
        /// The name rule holds for every slot: the field xChangedCallback_ is written by
        /// InstallXChangedDelegate, with the first letter raised. The constructed and destructing
        /// slots follow the same rule without the Changed part. Odd spellings in a name, such as
        /// canBingToFront, appear identically in the field and its installer, so searching for the
        /// exact text finds both.
        /// </summary>
        internal static IntPtr canAlignSlotCenterChangedCallback_;
        internal static IntPtr canAlignSlotHorizontalCenterChangedCallback_;
        internal static IntPtr canAlignSlotVerticalCenterChangedCallback_;
        internal static IntPtr canAutoArrangeSlotsChangedCallback_;
        internal static IntPtr canBingToFrontChangedCallback_;
        internal static IntPtr canCopySlotChangedCallback_;
        internal static IntPtr canCreateImageSlotChangedCallback_;
        internal static IntPtr canDeleteSlotChangedCallback_;
        internal static IntPtr canDeleteThumbnailChangedCallback_;
        internal static IntPtr canDeselectAllSlotChangedCallback_;
        internal static IntPtr canGotoNextPageChangedCallback_;
        internal static IntPtr canGotoPreviousPageChangedCallback_;
        internal static IntPtr canOpenImageFileChangedCallback_;
        internal static IntPtr canPageAddChangedCallback_;
        internal static IntPtr canPageDeleteChangedCallback_;
        internal static IntPtr canPasteSlotChangedCallback_;
        internal static IntPtr canRedoActionChangedCallback_;
        internal static IntPtr canRotateSlotLeftChangedCallback_;
        internal static IntPtr canRotateSlotRightChangedCallback_;
        internal static IntPtr canSelectAllSlotChangedCallback_;
        internal static IntPtr canSendToBackChangedCallback_;
        internal static IntPtr canSortByDateChangedCallback_;
        internal static IntPtr canSortByDefaultsChangedCallback_;
        internal static IntPtr canSortByNameChangedCallback_;
        internal static IntPtr canSortByOrientationChangedCallback_;
        internal static IntPtr canSortByReversingChangedCallback_;
        internal static IntPtr canUndoActionChangedCallback_;
        internal static IntPtr canZoomInChangedCallback_;
        internal static IntPtr canZoomOutChangedCallback_;
        internal static IntPtr colorSettingsPanelUserControlViewModelChangedCallback_;
        /// <summary>
        /// Sits among the changed slots only because of name order. It is one of two slots that the
        /// class also exposes through an override, ConstructedSlot below; the other is
        /// destructingCallback_.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentFavoriteChangedCallback_;
        internal static IntPtr currentFavoriteIndexChangedCallback_;
        internal static IntPtr currentLayoutChangedCallback_;
        /// <summary>
        /// Shares its name with the CurrentPrinter property, which StartPrinters sets to the
        /// remembered printer, or the first one, and which ChoosePrinter sets, possibly to null.
        /// </summary>
        internal static IntPtr currentPrinterChangedCallback_;
        internal static IntPtr currentTypeChangedCallback_;
        /// <summary>
        /// The second slot exposed through an override, DestructingSlot below.
        /// </summary>
        internal static IntPtr destructingCallback_;
        internal static IntPtr favoriteItemsChangedCallback_;
        internal static IntPtr favoriteRegisterWindowChangedCallback_;
        internal static IntPtr isFavoriteAreaExpandedChangedCallback_;
        /// <summary>
        /// Shares its name with IsPrintEnable. RefreshPrintEnable recomputes that property on each
        /// Document.Changed, at the end of ChoosePrinter and once in StartPrinting. It is true only
        /// with a current printer and at least one slot whose ImageId is not 0.
        /// </summary>
        internal static IntPtr isPrintEnableChangedCallback_;
        internal static IntPtr isSettingsAreaDeployedChangedCallback_;
        internal static IntPtr isThumbnailAreaDeployedChangedCallback_;
        internal static IntPtr isVisiblePrivacyPolicyChangedCallback_;
        internal static IntPtr isVisiblePrivacyPolicyMenuItemChangedCallback_;
        internal static IntPtr isVisibleThumbnailContextMenuChangedCallback_;
        internal static IntPtr layoutSettingsAreaChangedCallback_;
        internal static IntPtr mouseCursorTypeChangedCallback_;
        internal static IntPtr numberOfCopyChangedCallback_;
        internal static IntPtr orientationChangedCallback_;
        internal static IntPtr otherSettingsWindowChangedCallback_;
        internal static IntPtr previewAreaChangedCallback_;
        /// <summary>
        /// Shares its name with PrintConfirmWindow. ConfirmPrint assigns that property only after
        /// filling the confirm model's info lines and warning messages. It does not assign it when
        /// it returns early because printing is disabled or because it prints at once.
        /// </summary>
        internal static IntPtr printConfirmWindowChangedCallback_;
        internal static IntPtr printHistoryWindowChangedCallback_;
        internal static IntPtr printModeChangedCallback_;
        /// <summary>
        /// Shares its name with PrintProgressWindow. PrintDocument assigns that property only after
        /// PrintPages has started the job, so the job is already running when the property changes.
        /// </summary>
        internal static IntPtr printProgressWindowChangedCallback_;
        internal static IntPtr printerRemoveWindowChangedCallback_;
        internal static IntPtr printerSearchWindowChangedCallback_;
        internal static IntPtr printerStatusWindowChangedCallback_;
        internal static IntPtr privacyPolicyWindowChangedCallback_;
        /// <summary>
        /// Shares its name with RegisteredPrinterItems. StartPrinters, AddPrinters and KeepPrinters
        /// each assign that property a new list instead of changing the existing list in place.
        /// </summary>
        internal static IntPtr registeredPrinterItemsChangedCallback_;
        internal static IntPtr thumbnailAreaChangedCallback_;
        internal static IntPtr toolBarAreaChangedCallback_;
        /// <summary>
        /// Last slot in name order. When a slot is added, putting the field and its installer at
        /// the same place in both lists keeps the one-to-one pairing easy to check.
        /// </summary>
        internal static IntPtr typesChangedCallback_;

        /// <summary>
        /// Through this override, WindowPresentationModel code that reads ConstructedSlot gets this
        /// class's constructedCallback_. The getter reads the static field on every call and keeps
        /// no copy, so a pointer installed after the model was created is still seen on the next
        /// read.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Works like ConstructedSlot, for destructingCallback_. Both getters return IntPtr.Zero if
        /// their installer has not yet run.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel.Windows
{
    partial class MainWindowPresentationModelLink
    {
        /// <summary>
        /// Every installer below has this shape. It is private to the link class and static. It is
        /// marked unsafe only because its parameter is a void pointer. It records the address and
        /// nothing else: the memory the pointer refers to is neither read nor copied here. Calling
        /// an installer a second time overwrites the slot for every model instance at once.
        /// </summary>
        private static unsafe void InstallBasicSettingsPanelUserControlViewModelChangedDelegate(void* callback)
        {
            // The explicit cast from void* to IntPtr keeps the address value unchanged. Holding it
            // as IntPtr lets the model keep it in an ordinary field that code outside an unsafe
            // context can read.
            galnenia.view_model.MainWindowPresentationModel.basicSettingsPanelUserControlViewModelChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanAlignSlotCenterChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canAlignSlotCenterChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanAlignSlotHorizontalCenterChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canAlignSlotHorizontalCenterChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanAlignSlotVerticalCenterChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canAlignSlotVerticalCenterChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanAutoArrangeSlotsChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canAutoArrangeSlotsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanBingToFrontChangedDelegate(void* callback)
        {
            // The slot that is written is decided by the field named in the assignment, not by the
            // method's name. An installer is therefore checked by comparing these two names, here
            // canBingToFront in both.
            galnenia.view_model.MainWindowPresentationModel.canBingToFrontChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanCopySlotChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canCopySlotChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanCreateImageSlotChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canCreateImageSlotChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanDeleteSlotChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canDeleteSlotChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanDeleteThumbnailChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canDeleteThumbnailChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanDeselectAllSlotChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canDeselectAllSlotChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanGotoNextPageChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canGotoNextPageChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanGotoPreviousPageChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canGotoPreviousPageChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanOpenImageFileChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canOpenImageFileChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanPageAddChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canPageAddChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanPageDeleteChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canPageDeleteChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanPasteSlotChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canPasteSlotChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanRedoActionChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canRedoActionChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanRotateSlotLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canRotateSlotLeftChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanRotateSlotRightChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canRotateSlotRightChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanSelectAllSlotChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canSelectAllSlotChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanSendToBackChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canSendToBackChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanSortByDateChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canSortByDateChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanSortByDefaultsChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canSortByDefaultsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanSortByNameChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canSortByNameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanSortByOrientationChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canSortByOrientationChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanSortByReversingChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canSortByReversingChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanUndoActionChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canUndoActionChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanZoomInChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canZoomInChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCanZoomOutChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.canZoomOutChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallColorSettingsPanelUserControlViewModelChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.colorSettingsPanelUserControlViewModelChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot that ConstructedSlot returns. Until this runs, that getter returns
        /// IntPtr.Zero.
        /// </summary>
        private static unsafe void InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCurrentFavoriteChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.currentFavoriteChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCurrentFavoriteIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.currentFavoriteIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCurrentLayoutChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.currentLayoutChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCurrentPrinterChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.currentPrinterChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallCurrentTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.currentTypeChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot that DestructingSlot returns. Until this runs, that getter returns
        /// IntPtr.Zero.
        /// </summary>
        private static unsafe void InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallFavoriteItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.favoriteItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallFavoriteRegisterWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.favoriteRegisterWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallIsFavoriteAreaExpandedChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.isFavoriteAreaExpandedChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Writes the slot named for IsPrintEnable, the value that RefreshPrintEnable recomputes
        /// from the current printer and the document's slots.
        /// </summary>
        private static unsafe void InstallIsPrintEnableChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.isPrintEnableChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallIsSettingsAreaDeployedChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.isSettingsAreaDeployedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallIsThumbnailAreaDeployedChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.isThumbnailAreaDeployedChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallIsVisiblePrivacyPolicyChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.isVisiblePrivacyPolicyChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallIsVisiblePrivacyPolicyMenuItemChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.isVisiblePrivacyPolicyMenuItemChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallIsVisibleThumbnailContextMenuChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.isVisibleThumbnailContextMenuChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallLayoutSettingsAreaChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.layoutSettingsAreaChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallMouseCursorTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.mouseCursorTypeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallNumberOfCopyChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.numberOfCopyChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallOrientationChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.orientationChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallOtherSettingsWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.otherSettingsWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPreviewAreaChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.previewAreaChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Writes the slot named for PrintConfirmWindow, the property ConfirmPrint sets once the
        /// confirm model is filled.
        /// </summary>
        private static unsafe void InstallPrintConfirmWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.printConfirmWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPrintHistoryWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.printHistoryWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPrintModeChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.printModeChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Writes the slot named for PrintProgressWindow, the property PrintDocument sets after the
        /// print job has started.
        /// </summary>
        private static unsafe void InstallPrintProgressWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.printProgressWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPrinterRemoveWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.printerRemoveWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPrinterSearchWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.printerSearchWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPrinterStatusWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.printerStatusWindowChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallPrivacyPolicyWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.privacyPolicyWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Writes the slot named for RegisteredPrinterItems, the list that the printer methods
        /// replace whole each time it changes.
        /// </summary>
        private static unsafe void InstallRegisteredPrinterItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.registeredPrinterItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallThumbnailAreaChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.thumbnailAreaChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallToolBarAreaChangedDelegate(void* callback)
        {
            galnenia.view_model.MainWindowPresentationModel.toolBarAreaChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The last installer, paired with typesChangedCallback_, the last field. The two lists end
        /// at the same name, as they also begin at the same name.
        /// </summary>
        private static unsafe void InstallTypesChangedDelegate(void* callback)
        {
            // As in every installer, this is a single store into a static field. Nothing else is
            // done with the pointer here, and no previous value is kept.
            galnenia.view_model.MainWindowPresentationModel.typesChangedCallback_ = (IntPtr)callback;
        }
    }
}
