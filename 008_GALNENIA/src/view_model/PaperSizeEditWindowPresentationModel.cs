/*
 * Holds the values the paper size edit window shows and edits: the entered name, width and height
 * as text, the limits and ranges as text, the decimals, the input length caps, the metric flag,
 * the unit label and the spin step. WindowLoaded fills them in the environment's unit, and each
 * setter hands the field, value and matching static callback pointer to the base class's Set. Ok
 * runs Register, which reads name_, width_ and height_ straight from the fields and either shows a
 * warning or passes the size to the owning paper size setting window. Cancel asks that owner to
 * close this window, and Module1's install methods put the callback pointers into the static
 * fields.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PaperSizeEditWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Static, so one installed pointer serves every edit window; until its install runs, a
        /// field stays IntPtr.Zero.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr heightRangeChangedCallback_;
        internal static IntPtr incrementConstantChangedCallback_;
        internal static IntPtr isMetricChangedCallback_;
        internal static IntPtr maxHeightChangedCallback_;
        internal static IntPtr maxLengthOfLengthChangedCallback_;
        internal static IntPtr maxLengthOfNameChangedCallback_;
        internal static IntPtr maxWidthChangedCallback_;
        internal static IntPtr minHeightChangedCallback_;
        internal static IntPtr minWidthChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr numberOfDecimalsChangedCallback_;
        internal static IntPtr unitChangedCallback_;
        internal static IntPtr widthChangedCallback_;
        internal static IntPtr widthRangeChangedCallback_;

        /// <summary>
        /// Register trims the name before checking it, so leading and trailing spaces are not
        /// counted against the 32-character limit.
        /// </summary>
        private string name_;
        /// <summary>
        /// Width and height keep the text as entered. Register parses it in the current culture and
        /// multiplies by the unit, so "210.0" in millimetres is 21000 and "8.50" in inches is
        /// 21590, both inside 8900 to 152400.
        /// </summary>
        private string width_;
        private string height_;
        /// <summary>
        /// WindowLoaded builds these as "min - max" in the shown unit, for example "89.0 - 1524.0"
        /// for the width in millimetres in a culture that uses a point.
        /// </summary>
        private string widthRange_;
        private string heightRange_;
        private string minWidth_;
        private string maxWidth_;
        private string minHeight_;
        private string maxHeight_;
        /// <summary>
        /// 1 in millimetres and 2 in inches; Text formats every length with this many decimals
        /// through "F" plus the count.
        /// </summary>
        private byte numberOfDecimals_;
        private byte maxLengthOfName_;
        /// <summary>
        /// WindowLoaded sets 7, which fits the longest limit shown: 1800000 / 100 gives "18000.0"
        /// in millimetres.
        /// </summary>
        private byte maxLengthOfLength_;
        /// <summary>
        /// True unless the environment's unit is inches; also true when no application model is
        /// found.
        /// </summary>
        private bool isMetric_;
        private string unit_;
        /// <summary>
        /// The step is one unit of the last decimal: Text(10) gives "0.1" in millimetres and
        /// Text(25.4) gives "0.01" in inches.
        /// </summary>
        private string incrementConstant_;

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public string Width
        {
            get { return width_; }
            set { Set(ref width_, value, widthChangedCallback_); }
        }

        public string Height
        {
            get { return height_; }
            set { Set(ref height_, value, heightChangedCallback_); }
        }

        public string WidthRange
        {
            get { return widthRange_; }
            set { Set(ref widthRange_, value, widthRangeChangedCallback_); }
        }

        public string HeightRange
        {
            get { return heightRange_; }
            set { Set(ref heightRange_, value, heightRangeChangedCallback_); }
        }

        public string MinWidth
        {
            get { return minWidth_; }
            set { Set(ref minWidth_, value, minWidthChangedCallback_); }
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

        public string MaxHeight
        {
            get { return maxHeight_; }
            set { Set(ref maxHeight_, value, maxHeightChangedCallback_); }
        }

        public byte NumberOfDecimals
        {
            get { return numberOfDecimals_; }
            set { Set(ref numberOfDecimals_, value, numberOfDecimalsChangedCallback_); }
        }

        public byte MaxLengthOfName
        {
            get { return maxLengthOfName_; }
            set { Set(ref maxLengthOfName_, value, maxLengthOfNameChangedCallback_); }
        }

        public byte MaxLengthOfLength
        {
            get { return maxLengthOfLength_; }
            set { Set(ref maxLengthOfLength_, value, maxLengthOfLengthChangedCallback_); }
        }

        public bool IsMetric
        {
            get { return isMetric_; }
            set { Set(ref isMetric_, value, isMetricChangedCallback_); }
        }

        public string Unit
        {
            get { return unit_; }
            set { Set(ref unit_, value, unitChangedCallback_); }
        }

        public string IncrementConstant
        {
            get { return incrementConstant_; }
            set { Set(ref incrementConstant_, value, incrementConstantChangedCallback_); }
        }

        /// <summary>
        /// Puts the entered custom paper size in the paper size setting window's list and closes;
        /// a name that can't be used or is taken, or a length out of the limits shown, is refused
        /// with its message and the window stays open.
        /// </summary>
        public void Ok()
        {
            // Register checks, in order, the name's length and characters, a name already taken,
            // and then the two lengths, and shows only the first refusal. An empty name with a bad
            // width shows the illegal-character message. With no owner, nothing is checked for
            // duplicates and nothing is registered.
            Register();
        }

        /// <summary>Closes the window through the paper size setting window that opened it.</summary>
        public void Cancel()
        {
            // When the parent is not a paper size setting window, nothing happens and the window
            // stays as it is.
            var owner = Parent as PaperSizeSettingWindowPresentationModel;
            if (owner != null)
            {
                owner.ClosePaperSizeEditWindow();
            }
        }

        /// <summary>
        /// Read from the static field on each access, so an install after construction still takes
        /// effect.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class Module1
    {
        /// <summary>
        /// Each install stores the raw pointer as given, replacing the earlier one for all edit
        /// windows.
        /// </summary>
        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallWidthRangeChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.widthRangeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallHeightRangeChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.heightRangeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallMinWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.minWidthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallMaxWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.maxWidthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallMinHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.minHeightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallMaxHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.maxHeightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallNumberOfDecimalsChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallMaxLengthOfNameChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.maxLengthOfNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallMaxLengthOfLengthChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.maxLengthOfLengthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallIsMetricChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.isMetricChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallUnitChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.unitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PaperSizeEditWindowPresentationModelLink_InstallIncrementConstantChangedDelegate(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.incrementConstantChangedCallback_ = (IntPtr)callback;
        }
    }
}
