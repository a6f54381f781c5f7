/*
 * Stores the floating menu's native callback pointers. Each installer in GALNENIA.ViewModel casts
 * one void* to IntPtr and writes it into the matching static field. Because the fields are static,
 * one install serves every instance of the menu model, and a second install of the same kind
 * replaces the first pointer. Until its installer has run, a field holds IntPtr.Zero, the default
 * for a static IntPtr. ConstructedSlot and DestructingSlot pass the two lifetime pointers to the
 * base class when it asks for them.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PreviewFloatingMenuPresentationModel : ViewPresentationModel
    {
        /// <summary>
        /// There are seventeen property-change pointers plus the construction and destruction
        /// hooks. Each field is paired by name with one installer below, so a new notifiable
        /// property needs both a field here and an installer there.
        /// </summary>
        internal static IntPtr addImageSlotVisibilityChangedCallback_;
        internal static IntPtr canRotateChangedCallback_;
        internal static IntPtr canSetImageSlotSizeChangedCallback_;
        internal static IntPtr canSwitchInscribeChangedCallback_;
        internal static IntPtr canTrimChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayAreaRectChangedCallback_;
        internal static IntPtr dstRectChangedCallback_;
        /// <summary>
        /// Hook for changes to GwImageEditWindow. TrimImage opens that window in place of the trim
        /// setting window when the slot has a GWFrame.
        /// </summary>
        internal static IntPtr gwImageEditWindowChangedCallback_;
        /// <summary>
        /// Hook for changes to IsInscribe. Show sets IsInscribe true only when the slot's Trim
        /// equals the whole unit rectangle (0, 0, 1, 1), and FitContent reads it to choose fit or
        /// fill.
        /// </summary>
        internal static IntPtr isInscribeChangedCallback_;
        internal static IntPtr isVisibleChangedCallback_;
        internal static IntPtr paperSizeItemsChangedCallback_;
        internal static IntPtr paperSizeSettingWindowChangedCallback_;
        internal static IntPtr selectedPaperSizeChangedCallback_;
        internal static IntPtr slotSizeSettingVisibilityChangedCallback_;
        internal static IntPtr switchInscribeVisibilityChangedCallback_;
        internal static IntPtr trimSettingWindowChangedCallback_;
        internal static IntPtr turnDirectionChangedCallback_;

        /// <summary>
        /// The getter reads the static field on each access, so the base class always gets the
        /// pointer installed most recently.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// Same as ConstructedSlot, for the pointer used when the model is torn down.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class PreviewFloatingMenuPresentationModelLinkNative
    {
        /// <summary>
        /// Each installer stores the raw pointer unchanged and does no check. Passing null
        /// therefore leaves IntPtr.Zero in that slot.
        /// </summary>
        internal static unsafe void installAddImageSlotVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.addImageSlotVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installCanRotateChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.canRotateChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installCanSetImageSlotSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.canSetImageSlotSizeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installCanSwitchInscribeChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.canSwitchInscribeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installCanTrimChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.canTrimChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The construction hook goes into constructedCallback_, which ConstructedSlot hands to the
        /// base class.
        /// </summary>
        internal static unsafe void installConstructedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The destruction hook goes into destructingCallback_, which DestructingSlot hands to the
        /// base class.
        /// </summary>
        internal static unsafe void installDestructingDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installDisplayAreaRectChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.displayAreaRectChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Hook for changes to DstRect. Show writes the slot's Rect_100mm into DstRect through
        /// PreviewDrawing.SetRect, so the view can place the menu under the slot.
        /// </summary>
        internal static unsafe void installDstRectChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.dstRectChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installGwImageEditWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.gwImageEditWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installIsInscribeChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.isInscribeChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Hook for changes to IsVisible. Show sets IsVisible last, after the rects, flags and
        /// paper list, and sets only IsVisible (to false) when the slot is null.
        /// </summary>
        internal static unsafe void installIsVisibleChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.isVisibleChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Hook for changes to PaperSizeItems. Show copies that list from the print settings area
        /// of the main window each time the menu is shown.
        /// </summary>
        internal static unsafe void installPaperSizeItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.paperSizeItemsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installPaperSizeSettingWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.paperSizeSettingWindowChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installSelectedPaperSizeChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.selectedPaperSizeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installSlotSizeSettingVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.slotSizeSettingVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installSwitchInscribeVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.switchInscribeVisibilityChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void installTrimSettingWindowChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.trimSettingWindowChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Hook for changes to TurnDirection. TurnImage compares it with TurnLeft (1): 1 rotates
        /// left, and any other value, 0 included, rotates right.
        /// </summary>
        internal static unsafe void installTurnDirectionChangedDelegate(void* callback)
        {
            galnenia.view_model.PreviewFloatingMenuPresentationModel.turnDirectionChangedCallback_ = (IntPtr)callback;
        }
    }
}
