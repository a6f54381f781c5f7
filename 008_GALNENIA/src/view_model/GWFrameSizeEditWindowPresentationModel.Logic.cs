using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class GWFrameSizeEditWindowPresentationModel
    {
        private bool canBeAspectRatioFixed_;
        private string height_;
        private string heightRange_;
        private string incrementConstant_;
        private bool isAspectRatioFixed_;
        private string maxHeight_;
        private byte maxLengthOfLength_;
        private byte maxLengthOfName_;
        private string maxWidth_;
        private string minHeight_;
        private string minWidth_;
        private string name_;
        private byte numberOfDecimals_;
        private string unit_;
        private bool useInch_;
        private bool useMilimeter_;
        private string width_;
        private string widthRange_;

        public bool CanBeAspectRatioFixed
        {
            get { return canBeAspectRatioFixed_; }
            set { Set(ref canBeAspectRatioFixed_, value, canBeAspectRatioFixedChangedCallback_); }
        }

        public string Height
        {
            get { return height_; }
            set { Set(ref height_, value, heightChangedCallback_); }
        }

        public string HeightRange
        {
            get { return heightRange_; }
            set { Set(ref heightRange_, value, heightRangeChangedCallback_); }
        }

        public string IncrementConstant
        {
            get { return incrementConstant_; }
            set { Set(ref incrementConstant_, value, incrementConstantChangedCallback_); }
        }

        public bool IsAspectRatioFixed
        {
            get { return isAspectRatioFixed_; }
            set { Set(ref isAspectRatioFixed_, value, isAspectRatioFixedChangedCallback_); }
        }

        public string MaxHeight
        {
            get { return maxHeight_; }
            set { Set(ref maxHeight_, value, maxHeightChangedCallback_); }
        }

        public byte MaxLengthOfLength
        {
            get { return maxLengthOfLength_; }
            set { Set(ref maxLengthOfLength_, value, maxLengthOfLengthChangedCallback_); }
        }

        public byte MaxLengthOfName
        {
            get { return maxLengthOfName_; }
            set { Set(ref maxLengthOfName_, value, maxLengthOfNameChangedCallback_); }
        }

        public string MaxWidth
        {
            get { return maxWidth_; }
            set { Set(ref maxWidth_, value, maxWidthChangedCallback_); }
        }

        public string MinHeight
        {
            get { return minHeight_; }
            set { Set(ref minHeight_, value, minHeightChangedCallback_); }
        }

        public string MinWidth
        {
            get { return minWidth_; }
            set { Set(ref minWidth_, value, minWidthChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public byte NumberOfDecimals
        {
            get { return numberOfDecimals_; }
            set { Set(ref numberOfDecimals_, value, numberOfDecimalsChangedCallback_); }
        }

        public string Unit
        {
            get { return unit_; }
            set { Set(ref unit_, value, unitChangedCallback_); }
        }

        public bool UseInch
        {
            get { return useInch_; }
            set { Set(ref useInch_, value, useInchChangedCallback_); }
        }

        public bool UseMilimeter
        {
            get { return useMilimeter_; }
            set { Set(ref useMilimeter_, value, useMilimeterChangedCallback_); }
        }

        public string Width
        {
            get { return width_; }
            set { Set(ref width_, value, widthChangedCallback_); }
        }

        public string WidthRange
        {
            get { return widthRange_; }
            set { Set(ref widthRange_, value, widthRangeChangedCallback_); }
        }

        public void Ok()
        {
            // Storing the edited frame size belongs to the print settings work.
            throw new NotImplementedException();
        }

        public void Cancel()
        {
            ((GWFrameSizeSettingWindowPresentationModel)Parent).CloseFrameSizeEditWindow();
        }
    }
}
