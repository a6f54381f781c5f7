/*
 * Builds the registration marks window's state from the document's extras and writes it back on
 * Apply. The constructor copies each setting into a field and formats the offset and its limits
 * through the given unit. Apply then parses the offset text, clamps it, stores every setting, and
 * finally tells the parent area that the marks changed.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>The registration marks window shows the document's marks settings; Ok applies them.</summary>
    public partial class RegistrationMarksWindowPresentationModel
    {
        /// <summary>The farthest the marks may lie from the slots.</summary>
        public const int MaximumOffset_100mm = 1000;

        /// <summary>
        /// Kept so that Apply writes back to the same document and parses with the same unit that
        /// formatted the text.
        /// </summary>
        private readonly LayoutDocument document_;
        private readonly UnitLength unit_;

        public RegistrationMarksWindowPresentationModel(LayoutDocument document, UnitLength unit)
        {
            document_ = document;
            unit_ = unit;
            var extras = document.Extras;
            isUsingCornerMarks_ = extras.IsUsingCornerMarks;
            // This list runs parallel to cornerMarksTypes_. The label at index i names the type at
            // index i, and the current index selects from both.
            cornerMarksItems_ = new List<string>
            {
                Services.GetString("IDS_REGISTRATIONMARKS_JAPANESESTYLE"),
                Services.GetString("IDS_REGISTRATIONMARKS_WESTERNSTYLE1"),
                Services.GetString("IDS_REGISTRATIONMARKS_WESTERNSTYLE2"),
            };
            cornerMarksTypes_ = new List<int> { PageExtras.JapaneseStyle, PageExtras.WesternStyle1, PageExtras.WesternStyle2 };
            // List.IndexOf gives -1 when the document's type is not one of the three. Apply then
            // leaves the stored type unchanged.
            currentCornerMarksTypeIndex_ = cornerMarksTypes_.IndexOf(extras.CornerMarksType);
            isUsingInnerCornerMarks_ = extras.IsUsingInnerCornerMarks;
            // Starts enabled no matter what the document holds.
            usingInnerCornerMarksEnable_ = true;
            isUsingCenterMarks_ = extras.IsUsingCenterMarks;
            offsetPositionStr_ = unit.Format(extras.MarksOffset_100mm);
            offsetPositionUnit_ = unit.Type;
            offsetPositionUnitStr_ = unit.Name;
            offsetPositionMinimumStr_ = unit.Format(0);
            offsetPositionMaximumStr_ = unit.Format(MaximumOffset_100mm);
            offsetPositionRangeLabel_ = unit.FormatRange(0, MaximumOffset_100mm);
            numberOfDecimals_ = (int)unit.Decimals;
        }

        /// <summary>Stores the marks settings in the document (the offset within its range; a text that is no number keeps the old one).</summary>
        private void Apply()
        {
            var extras = document_.Extras;
            int offset;
            // Apply assumes Parent is a LayoutSettingsAreaPresentationModel. The hard cast at the
            // end throws if Parent is any other type.
            if (unit_.TryParse(offsetPositionStr_, out offset))
            {
                // The parsed offset is clamped to the range 0 to MaximumOffset_100mm. For example,
                // 1500 becomes 1000, -20 becomes 0, and 250 stays 250.
                extras.MarksOffset_100mm = Math.Min(Math.Max(offset, 0), MaximumOffset_100mm);
            }
            extras.IsUsingCornerMarks = isUsingCornerMarks_;
            // For example, with WesternStyle1 selected, the index is 1 and cornerMarksTypes_[1] is
            // written back.
            if (currentCornerMarksTypeIndex_ >= 0 && currentCornerMarksTypeIndex_ < cornerMarksTypes_.Count)
            {
                extras.CornerMarksType = cornerMarksTypes_[currentCornerMarksTypeIndex_];
            }
            extras.IsUsingInnerCornerMarks = isUsingInnerCornerMarks_;
            extras.IsUsingCenterMarks = isUsingCenterMarks_;
            ((LayoutSettingsAreaPresentationModel)Parent).MarksChanged();
        }
    }
}
