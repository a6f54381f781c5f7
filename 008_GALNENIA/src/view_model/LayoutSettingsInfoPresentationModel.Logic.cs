/*
 * Holds the layout options as properties. Each getter returns its backing field, and each setter
 * passes the field, the value and that property's callback slot to Set. The setters of the two
 * slot-size choices also call UpdateCanSetSlotSizeSetting whenever Set returns true.
 * SetDefaultLayoutSettings is the public entry point that restores the defaults through
 * SetDefaults.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class LayoutSettingsInfoPresentationModel
    {
        /// <summary>
        /// This field starts false, and the string fields below start null, until something assigns
        /// them.
        /// </summary>
        private bool canSetSlotSizeSetting_;
        private string incrementConstant_;
        private bool isCircumscribe_;
        private bool isInscribe_;
        private bool isRegisteredLayoutAddNewPages_;
        private bool isRegisteredLayoutApplyAllPages_;
        private string maxSlotMargin_;
        private string minSlotMargin_;
        private int numberOfDecimals_;
        /// <summary>
        /// The list starts empty rather than null, so PaperSizeItems.FirstOrDefault() in
        /// SetDefaults returns null on a fresh instance instead of throwing. Assigning null through
        /// PaperSizeItems would make that call throw ArgumentNullException.
        /// </summary>
        private List<PaperSizeDataPresentationModel> paperSizeItems_ = new List<PaperSizeDataPresentationModel>();
        private PaperSizeDataPresentationModel selectedPaperSize_;
        private string slotMargin_;
        private string unit_;
        private bool useLastLaunchSettingLaunchOtherApp_;
        private bool useLastSlotSize_;
        private bool useSettingSlotSize_;
        private bool useSlotSizeSettingLaunchOtherApp_;

        public bool CanSetSlotSizeSetting
        {
            get { return canSetSlotSizeSetting_; }
            set { Set(ref canSetSlotSizeSetting_, value, canSetSlotSizeSettingChangedCallback_); }
        }

        public string IncrementConstant
        {
            get { return incrementConstant_; }
            set { Set(ref incrementConstant_, value, incrementConstantChangedCallback_); }
        }

        public bool IsCircumscribe
        {
            get { return isCircumscribe_; }
            set { Set(ref isCircumscribe_, value, isCircumscribeChangedCallback_); }
        }

        public bool IsInscribe
        {
            get { return isInscribe_; }
            set { Set(ref isInscribe_, value, isInscribeChangedCallback_); }
        }

        public bool IsRegisteredLayoutAddNewPages
        {
            get { return isRegisteredLayoutAddNewPages_; }
            set { Set(ref isRegisteredLayoutAddNewPages_, value, isRegisteredLayoutAddNewPagesChangedCallback_); }
        }

        public bool IsRegisteredLayoutApplyAllPages
        {
            get { return isRegisteredLayoutApplyAllPages_; }
            set { Set(ref isRegisteredLayoutApplyAllPages_, value, isRegisteredLayoutApplyAllPagesChangedCallback_); }
        }

        public string MaxSlotMargin
        {
            get { return maxSlotMargin_; }
            set { Set(ref maxSlotMargin_, value, maxSlotMarginChangedCallback_); }
        }

        public string MinSlotMargin
        {
            get { return minSlotMargin_; }
            set { Set(ref minSlotMargin_, value, minSlotMarginChangedCallback_); }
        }

        public int NumberOfDecimals
        {
            get { return numberOfDecimals_; }
            set { Set(ref numberOfDecimals_, value, numberOfDecimalsChangedCallback_); }
        }

        public List<PaperSizeDataPresentationModel> PaperSizeItems
        {
            get { return paperSizeItems_; }
            set { Set(ref paperSizeItems_, value, paperSizeItemsChangedCallback_); }
        }

        public PaperSizeDataPresentationModel SelectedPaperSize
        {
            get { return selectedPaperSize_; }
            set { Set(ref selectedPaperSize_, value, selectedPaperSizeChangedCallback_); }
        }

        /// <summary>
        /// SetDefaults fills this with unit.Format(PageLayout.Spacing_100mm), so the margin is held
        /// as formatted text, not as a number.
        /// </summary>
        public string SlotMargin
        {
            get { return slotMargin_; }
            set { Set(ref slotMargin_, value, slotMarginChangedCallback_); }
        }

        public string Unit
        {
            get { return unit_; }
            set { Set(ref unit_, value, unitChangedCallback_); }
        }

        public bool UseLastLaunchSettingLaunchOtherApp
        {
            get { return useLastLaunchSettingLaunchOtherApp_; }
            set { Set(ref useLastLaunchSettingLaunchOtherApp_, value, useLastLaunchSettingLaunchOtherAppChangedCallback_); }
        }

        public bool UseLastSlotSize
        {
            get { return useLastSlotSize_; }
            set { Set(ref useLastSlotSize_, value, useLastSlotSizeChangedCallback_); }
        }

        public bool UseSettingSlotSize
        {
            get { return useSettingSlotSize_; }
            // UpdateCanSetSlotSizeSetting runs only when Set returns true, and always after Set
            // has received the value and the callback. UseSlotSizeSettingLaunchOtherApp below
            // follows the same rule, so either slot-size choice can trigger the update.
            set { if (Set(ref useSettingSlotSize_, value, useSettingSlotSizeChangedCallback_)) { UpdateCanSetSlotSizeSetting(); } }
        }

        public bool UseSlotSizeSettingLaunchOtherApp
        {
            get { return useSlotSizeSettingLaunchOtherApp_; }
            set { if (Set(ref useSlotSizeSettingLaunchOtherApp_, value, useSlotSizeSettingLaunchOtherAppChangedCallback_)) { UpdateCanSetSlotSizeSetting(); } }
        }

        /// <summary>
        /// This is a public wrapper around the private SetDefaults. SetDefaults assigns through the
        /// properties rather than the fields, so each default passes through Set with its callback,
        /// and the two slot-size choice properties can trigger UpdateCanSetSlotSizeSetting.
        /// </summary>
        public void SetDefaultLayoutSettings()
        {
            SetDefaults();
        }
    }
}
