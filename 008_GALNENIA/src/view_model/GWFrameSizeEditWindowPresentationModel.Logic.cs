/*
 * Backs the frame-size edit window, which shows one named size in inches or millimetres, lets the
 * user switch unit, and on Ok checks and stores the size. Show sets the name limits and calls
 * ShowLengths, which fills every text field, both unit flags and the limits in a single unit.
 * Turning on UseInch or UseMilimeter calls SwitchUnit, which reparses the typed lengths in the old
 * unit and then calls ShowLengths again. Ok and Cancel both reach the parent setting window to
 * close this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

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
        /// <summary>
        /// True only while ShowLengths writes UseInch and UseMilimeter. The two setters test it to
        /// skip SwitchUnit, which would otherwise reparse fields that are not yet filled for the
        /// new unit, as during Show.
        /// </summary>
        private bool showing_;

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
            set
            {
                // A switch runs only when Set returns true, the flag is being turned on (turning
                // it off never switches), and ShowLengths is not the one writing it. UseMilimeter
                // mirrors this with false.
                if (Set(ref useInch_, value, useInchChangedCallback_) && value && !showing_)
                {
                    SwitchUnit(true);
                }
            }
        }

        public bool UseMilimeter
        {
            get { return useMilimeter_; }
            set
            {
                if (Set(ref useMilimeter_, value, useMilimeterChangedCallback_) && value && !showing_)
                {
                    SwitchUnit(false);
                }
            }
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

        /// <summary>
        /// Takes the frame size into the setting window's list and closes, when the name is given
        /// and no longer than its limit and the width and height lie within the limits shown;
        /// otherwise says so and stays open.
        /// </summary>
        public void Ok()
        {
            // A null name counts as empty. Leading and trailing spaces are dropped before the
            // length check, and the trimmed name is what gets stored.
            var name = (Name ?? string.Empty).Trim();
            int width, height;
            // The checks short-circuit left to right, so height is parsed only when the name and
            // width pass. Every failure gives the same warning, with no hint of which field was
            // wrong.
            if (name.Length == 0 || name.Length > MaxLengthOfName
                || !TryParseWithin(Width, MinWidth, MaxWidth, out width) || !TryParseWithin(Height, MinHeight, MaxHeight, out height))
            {
                Services.ShowMessageBox(this, Services.GetString("IDS_CUSTOMFRAMESETTINGS"), Services.GetString("IDS_MESSAGE_WARNING_CUSTOMFRAMESETTING_LIMIT"),
                    MessageBox.Button.OK, MessageBox.Image.Warning, MessageBox.Result.OK);
                return;
            }
            // Parent is cast rather than tested, so Ok requires that the parent is a
            // GWFrameSizeSettingWindowPresentationModel. Store runs before the close.
            var settingWindow = (GWFrameSizeSettingWindowPresentationModel)Parent;
            settingWindow.Store(name, new Size(width, height));
            settingWindow.CloseFrameSizeEditWindow();
        }

        /// <summary>Reads a length typed in the unit shown, true when it lies within the limits shown.</summary>
        private bool TryParseWithin(string text, string min, string max, out int length_100mm)
        {
            int minimum, maximum;
            // The limits are parsed from their own displayed text, in the same unit as the value,
            // and both ends are inclusive. For example, if min parses to 100 and max to 2000, then
            // 2000 passes and 2001 fails. Any text that does not parse makes the whole test false.
            return GWFrame.TryParseLength(text, UseInch, out length_100mm)
                && GWFrame.TryParseLength(min, UseInch, out minimum) && GWFrame.TryParseLength(max, UseInch, out maximum)
                && length_100mm >= minimum && length_100mm <= maximum;
        }

        /// <summary>Shows a frame size to edit (an empty name and size for a new one) in the environment's unit, with the limits it must keep.</summary>
        internal void Show(string name, Size size_100mm)
        {
            Name = name;
            // Ok checks the trimmed name against this same limit of 32.
            MaxLengthOfName = 32;
            MaxLengthOfLength = 8;
            ShowLengths(GWFrame.UsesInch(this), size_100mm);
        }

        /// <summary>The width and height typed are shown again in the unit chosen.</summary>
        private void SwitchUnit(bool inch)
        {
            int width, height;
            // By now the unit flag has already flipped, so the text on screen is still in the
            // other unit and is parsed with !inch. Text that does not parse becomes 0, which
            // ShowLengths shows as an empty field.
            var size = new Size(GWFrame.TryParseLength(Width, !inch, out width) ? width : 0, GWFrame.TryParseLength(Height, !inch, out height) ? height : 0);
            ShowLengths(inch, size);
        }

        private void ShowLengths(bool inch, Size size_100mm)
        {
            showing_ = true;
            // Setting both flags together leaves exactly one of them true once ShowLengths
            // returns.
            UseInch = inch;
            UseMilimeter = !inch;
            showing_ = false;
            Unit = GWFrame.UnitText(inch);
            // Inches get 2 decimals and a 0.01 step; millimetres get 1 decimal and a 0.1 step.
            NumberOfDecimals = (byte)(inch ? 2 : 1);
            IncrementConstant = inch ? "0.01" : "0.1";
            // Width and height share the same minimum, maximum and range text, taken from the
            // settings area's frame length limits in the chosen unit.
            MinWidth = MinHeight = GWFrame.LengthText(GWFrameSettingsAreaPresentationModel.MinFrameLength, inch);
            MaxWidth = MaxHeight = GWFrame.LengthText(GWFrameSettingsAreaPresentationModel.MaxFrameLength, inch);
            WidthRange = HeightRange = GWFrame.RangeText(GWFrameSettingsAreaPresentationModel.MinFrameLength, GWFrameSettingsAreaPresentationModel.MaxFrameLength, inch);
            // A zero or negative length shows as empty, so a new size passed to Show starts with
            // blank fields.
            Width = size_100mm.Width > 0 ? GWFrame.LengthText(size_100mm.Width, inch) : string.Empty;
            Height = size_100mm.Height > 0 ? GWFrame.LengthText(size_100mm.Height, inch) : string.Empty;
        }

        /// <summary>
        /// Closes through the parent without storing anything that was typed.
        /// </summary>
        public void Cancel()
        {
            ((GWFrameSizeSettingWindowPresentationModel)Parent).CloseFrameSizeEditWindow();
        }
    }
}
