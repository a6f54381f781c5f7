using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PreviewFloatingMenuPresentationModel
    {
        private int addImageSlotVisibility_;
        private bool canRotate_;
        private bool canSetImageSlotSize_;
        private bool canSwitchInscribe_;
        private bool canTrim_;
        private RectDoublePresentationModel displayAreaRect_;
        private RectDoublePresentationModel dstRect_;
        private GWImageEditWindowPresentationModel gwImageEditWindow_;
        private bool isInscribe_;
        private bool isVisible_;
        private List<PaperSizeDataPresentationModel> paperSizeItems_ = new List<PaperSizeDataPresentationModel>();
        private PaperSizeSettingWindowPresentationModel paperSizeSettingWindow_;
        private PaperSizeDataPresentationModel selectedPaperSize_;
        private int slotSizeSettingVisibility_;
        private int switchInscribeVisibility_;
        private TrimSettingWindowPresentationModel trimSettingWindow_;
        private int turnDirection_;

        public PreviewFloatingMenuPresentationModel()
        {
            DisplayAreaRect = Construct(new RectDoublePresentationModel());
            DstRect = Construct(new RectDoublePresentationModel());
        }

        public int AddImageSlotVisibility
        {
            get { return addImageSlotVisibility_; }
            set { Set(ref addImageSlotVisibility_, value, addImageSlotVisibilityChangedCallback_); }
        }

        public bool CanRotate
        {
            get { return canRotate_; }
            set { Set(ref canRotate_, value, canRotateChangedCallback_); }
        }

        public bool CanSetImageSlotSize
        {
            get { return canSetImageSlotSize_; }
            set { Set(ref canSetImageSlotSize_, value, canSetImageSlotSizeChangedCallback_); }
        }

        public bool CanSwitchInscribe
        {
            get { return canSwitchInscribe_; }
            set { Set(ref canSwitchInscribe_, value, canSwitchInscribeChangedCallback_); }
        }

        public bool CanTrim
        {
            get { return canTrim_; }
            set { Set(ref canTrim_, value, canTrimChangedCallback_); }
        }

        public RectDoublePresentationModel DisplayAreaRect
        {
            get { return displayAreaRect_; }
            set { Set(ref displayAreaRect_, value, displayAreaRectChangedCallback_); }
        }

        public RectDoublePresentationModel DstRect
        {
            get { return dstRect_; }
            set { Set(ref dstRect_, value, dstRectChangedCallback_); }
        }

        public GWImageEditWindowPresentationModel GwImageEditWindow
        {
            get { return gwImageEditWindow_; }
            set { Set(ref gwImageEditWindow_, value, gwImageEditWindowChangedCallback_); }
        }

        public bool IsInscribe
        {
            get { return isInscribe_; }
            set { Set(ref isInscribe_, value, isInscribeChangedCallback_); }
        }

        public bool IsVisible
        {
            get { return isVisible_; }
            set { Set(ref isVisible_, value, isVisibleChangedCallback_); }
        }

        public List<PaperSizeDataPresentationModel> PaperSizeItems
        {
            get { return paperSizeItems_; }
            set { Set(ref paperSizeItems_, value, paperSizeItemsChangedCallback_); }
        }

        public PaperSizeSettingWindowPresentationModel PaperSizeSettingWindow
        {
            get { return paperSizeSettingWindow_; }
            set { Set(ref paperSizeSettingWindow_, value, paperSizeSettingWindowChangedCallback_); }
        }

        public PaperSizeDataPresentationModel SelectedPaperSize
        {
            get { return selectedPaperSize_; }
            set { Set(ref selectedPaperSize_, value, selectedPaperSizeChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int SlotSizeSettingVisibility
        {
            get { return slotSizeSettingVisibility_; }
            set { Set(ref slotSizeSettingVisibility_, value, slotSizeSettingVisibilityChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int SwitchInscribeVisibility
        {
            get { return switchInscribeVisibility_; }
            set { Set(ref switchInscribeVisibility_, value, switchInscribeVisibilityChangedCallback_); }
        }

        public TrimSettingWindowPresentationModel TrimSettingWindow
        {
            get { return trimSettingWindow_; }
            set { Set(ref trimSettingWindow_, value, trimSettingWindowChangedCallback_); }
        }

        public int TurnDirection
        {
            get { return turnDirection_; }
            set { Set(ref turnDirection_, value, turnDirectionChangedCallback_); }
        }

        /// <summary>Makes the GwImageEditWindow's model; it is announced through its Constructed callback and GwImageEditWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenGwImageEditWindow()
        {
            if (gwImageEditWindow_ == null || gwImageEditWindow_.IsClosed)
            {
                GwImageEditWindow = Construct(new GWImageEditWindowPresentationModel());
            }
        }

        /// <summary>Ends the GwImageEditWindow's model (its Destructing callback fires) and clears GwImageEditWindow.</summary>
        public void CloseGwImageEditWindow()
        {
            var window = gwImageEditWindow_;
            if (window != null)
            {
                window.Destruct();
                GwImageEditWindow = null;
            }
        }

        /// <summary>Makes the PaperSizeSettingWindow's model; it is announced through its Constructed callback and PaperSizeSettingWindowChanged. A second call while it is open does nothing.</summary>
        public void OpenPaperSizeSettingWindow()
        {
            if (paperSizeSettingWindow_ == null || paperSizeSettingWindow_.IsClosed)
            {
                PaperSizeSettingWindow = Construct(new PaperSizeSettingWindowPresentationModel());
            }
        }

        /// <summary>Ends the PaperSizeSettingWindow's model (its Destructing callback fires) and clears PaperSizeSettingWindow.</summary>
        public void ClosePaperSizeSettingWindow()
        {
            var window = paperSizeSettingWindow_;
            if (window != null)
            {
                window.Destruct();
                PaperSizeSettingWindow = null;
            }
        }

        /// <summary>Makes the TrimSettingWindow's model, which takes up the selected slot before it is announced through TrimSettingWindowChanged (the view opens it then). A second call while it is open does nothing.</summary>
        public void OpenTrimSettingWindow()
        {
            if (trimSettingWindow_ == null || trimSettingWindow_.IsClosed)
            {
                var window = Construct(new TrimSettingWindowPresentationModel());
                window.Load();
                TrimSettingWindow = window;
            }
        }

        /// <summary>Ends the TrimSettingWindow's model (its Destructing callback fires) and clears TrimSettingWindow.</summary>
        public void CloseTrimSettingWindow()
        {
            var window = trimSettingWindow_;
            if (window != null)
            {
                window.Destruct();
                TrimSettingWindow = null;
            }
        }

        /// <summary>Turns the selected slot's image to the side that TurnDirection names.</summary>
        public void Rotate()
        {
            TurnImage();
        }

        /// <summary>Fits the selected slot's image inside it (IsInscribe) or fills the slot with it.</summary>
        public void SetImageSlotContent()
        {
            FitContent();
        }

        /// <summary>Sets the selected image slot to the chosen paper size.</summary>
        public void SetImageSlotSize()
        {
            SizeSlotToPaper();
        }

        /// <summary>Opens the trim window on the selected slot's image.</summary>
        public void Trim()
        {
            TrimImage();
        }
    }
}
