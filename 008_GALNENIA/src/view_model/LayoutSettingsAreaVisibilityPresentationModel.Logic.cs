/*
 * Holds the show/hide state of the layout settings area's panels as int visibility codes, plus one
 * enabled flag. Every getter returns its backing field. Every setter passes that field by ref, the
 * new value and the static callback slot named after the property to Set, so each property is tied
 * to exactly one installed pointer.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The Visibility values are kept as the int of System.Windows.Visibility (0 Visible, 1 Hidden,
    /// 2 Collapsed), so the model loads no WPF assembly.
    /// </summary>
    public partial class LayoutSettingsAreaVisibilityPresentationModel
    {
        /// <summary>
        /// Every visibility field starts at 2, which is Collapsed under the encoding described
        /// above, so each panel reads as collapsed until its setter runs.
        /// </summary>
        private int applyingAllImageSlotsVisibility_ = 2;
        private int applyingAllPagesVisibility_ = 2;
        private int aspectRatioFixedVisibility_ = 2;
        private int blackBlankAreaVisibility_ = 2;
        private int centerAlignmentsVisibility_ = 2;
        private int imagePositionAndMarginVisibility_ = 2;
        /// <summary>
        /// This is the only bool in the class. It is left at its default of false, so center
        /// alignments start disabled.
        /// </summary>
        private bool isCenterAlignmentsEnabled_;
        private int marginPanelVisibility_ = 2;
        private int moveImageSlotVisibility_ = 2;
        private int positionAndSizePanelVisibility_ = 2;
        private int registerLayoutVisibility_ = 2;
        private int registrationMarksVisibility_ = 2;
        private int slotMoveAndResizeForCutPaperVisibility_ = 2;
        private int slotMoveAndResizeForRollPaperVisibility_ = 2;

        /// <summary>
        /// The int goes to Set unchanged; the property does no conversion to or from the WPF enum.
        /// </summary>
        public int ApplyingAllImageSlotsVisibility
        {
            get { return applyingAllImageSlotsVisibility_; }
            set { Set(ref applyingAllImageSlotsVisibility_, value, applyingAllImageSlotsVisibilityChangedCallback_); }
        }

        public int ApplyingAllPagesVisibility
        {
            get { return applyingAllPagesVisibility_; }
            set { Set(ref applyingAllPagesVisibility_, value, applyingAllPagesVisibilityChangedCallback_); }
        }

        public int AspectRatioFixedVisibility
        {
            get { return aspectRatioFixedVisibility_; }
            set { Set(ref aspectRatioFixedVisibility_, value, aspectRatioFixedVisibilityChangedCallback_); }
        }

        public int BlackBlankAreaVisibility
        {
            get { return blackBlankAreaVisibility_; }
            set { Set(ref blackBlankAreaVisibility_, value, blackBlankAreaVisibilityChangedCallback_); }
        }

        public int CenterAlignmentsVisibility
        {
            get { return centerAlignmentsVisibility_; }
            set { Set(ref centerAlignmentsVisibility_, value, centerAlignmentsVisibilityChangedCallback_); }
        }

        public int ImagePositionAndMarginVisibility
        {
            get { return imagePositionAndMarginVisibility_; }
            set { Set(ref imagePositionAndMarginVisibility_, value, imagePositionAndMarginVisibilityChangedCallback_); }
        }

        /// <summary>
        /// CenterAlignmentsVisibility and IsCenterAlignmentsEnabled are separate properties with
        /// separate slots, so hiding the center alignments and disabling them are set
        /// independently.
        /// </summary>
        public bool IsCenterAlignmentsEnabled
        {
            get { return isCenterAlignmentsEnabled_; }
            set { Set(ref isCenterAlignmentsEnabled_, value, isCenterAlignmentsEnabledChangedCallback_); }
        }

        public int MarginPanelVisibility
        {
            get { return marginPanelVisibility_; }
            set { Set(ref marginPanelVisibility_, value, marginPanelVisibilityChangedCallback_); }
        }

        public int MoveImageSlotVisibility
        {
            get { return moveImageSlotVisibility_; }
            set { Set(ref moveImageSlotVisibility_, value, moveImageSlotVisibilityChangedCallback_); }
        }

        public int PositionAndSizePanelVisibility
        {
            get { return positionAndSizePanelVisibility_; }
            set { Set(ref positionAndSizePanelVisibility_, value, positionAndSizePanelVisibilityChangedCallback_); }
        }

        public int RegisterLayoutVisibility
        {
            get { return registerLayoutVisibility_; }
            set { Set(ref registerLayoutVisibility_, value, registerLayoutVisibilityChangedCallback_); }
        }

        public int RegistrationMarksVisibility
        {
            get { return registrationMarksVisibility_; }
            set { Set(ref registrationMarksVisibility_, value, registrationMarksVisibilityChangedCallback_); }
        }

        /// <summary>
        /// The cut-paper and roll-paper slot move/resize visibilities are two independent fields,
        /// each with its own slot; setting one leaves the other unchanged.
        /// </summary>
        public int SlotMoveAndResizeForCutPaperVisibility
        {
            get { return slotMoveAndResizeForCutPaperVisibility_; }
            set { Set(ref slotMoveAndResizeForCutPaperVisibility_, value, slotMoveAndResizeForCutPaperVisibilityChangedCallback_); }
        }

        public int SlotMoveAndResizeForRollPaperVisibility
        {
            get { return slotMoveAndResizeForRollPaperVisibility_; }
            set { Set(ref slotMoveAndResizeForRollPaperVisibility_, value, slotMoveAndResizeForRollPaperVisibilityChangedCallback_); }
        }
    }
}
