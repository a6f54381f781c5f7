using System;
using System.Drawing;

namespace galnenia.view_model
{
    /// <summary>
    /// The correction setting window's part in the colour settings: the highlight correction of
    /// the main window's shown image, its LRP level (none, normal, middle, high) chosen here, and
    /// the images that show the image before and after the correction.
    /// </summary>
    public partial class CorrectionSettingWindowPresentationModel
    {
        /// <summary>The longer side, in pixels, of the images that the window and its previews show.</summary>
        public const int ImageSize = 600;

        private static readonly string[] levelDescriptionKeys_ =
        {
            "IDS_HRP_LRP_DESCRIPTION", "IDS_HRP_LRP_NORMAL_DESCRIPTION", "IDS_HRP_LRP_MIDDLE_DESCRIPTION", "IDS_HRP_LRP_HIGH_DESCRIPTION",
        };

        private Bitmap source_;

        /// <summary>The level chosen in the window: 0 without LRP, else normal (1), middle (2) or high (3).</summary>
        public int ChosenLevel
        {
            get { return !isLRP_ ? 0 : isHighLrpSettingID_ ? 3 : isMiddleLrpSettingID_ ? 2 : 1; }
        }

        private DocumentImage ShownImage
        {
            get
            {
                var window = MainWindowPresentationModel.Of(this);
                return window == null ? null : window.ColorImage;
            }
        }

        /// <summary>Takes the shown image's correction into the window and makes its images.</summary>
        public void ShowSetting()
        {
            var image = ShownImage;
            int level = image == null ? 0 : image.ColorSettings.HighlightCorrectionLevel;
            CorrectionLabel = Services.GetString("IDS_MAIN_HRP");
            CorrectionTypeLabel = Services.GetString("IDS_HRP_LRP");
            IsLRPVisibility = 0;
            IsLRP = level > 0;
            IsNormalLrpSettingID = level <= 1;
            IsMiddleLrpSettingID = level == 2;
            IsHighLrpSettingID = level == 3;
            if (image != null)
            {
                using (var full = image.LoadFull())
                {
                    source_ = DocumentImage.Scale(full, ImageSize);
                }
            }
            ShowChoice();
        }

        /// <summary>The description of the level chosen and the image before and after the correction chosen.</summary>
        private void ShowChoice()
        {
            DetailLRPLabel = Services.GetString(levelDescriptionKeys_[ChosenLevel]);
            IsLRPPreviewEnabled = source_ != null;
            IsUpdateSettingEnabled = source_ != null;
            var old = correctionDataList_;
            var before = Construct(new CorrectionImageDataPresentationModel());
            before.Image = CorrectedImage(null);
            var after = Construct(new CorrectionImageDataPresentationModel());
            after.Image = CorrectedImage(ChosenLevel);
            after.IsHRP = true;
            CorrectionDataList = new System.Collections.Generic.List<CorrectionImageDataPresentationModel> { before, after };
            CurrentCorrectionDataIndex = 1;
            old.ForEach(data => data.Destruct());
        }

        /// <summary>The shown image with its colour settings, the highlight correction off (null) or at a level; null while there is no image.</summary>
        internal Bitmap CorrectedImage(int? level)
        {
            var image = ShownImage;
            if (source_ == null || image == null)
            {
                return null;
            }
            var settings = image.ColorSettings.Clone();
            settings.UseHighlightCorrection = level.HasValue;
            settings.HighlightCorrectionLevel = level ?? 0;
            return settings.Applied(source_);
        }

        private void ApplyCorrection()
        {
            var window = MainWindowPresentationModel.Of(this);
            int level = ChosenLevel;
            if (window != null)
            {
                window.ChangeColor(s =>
                {
                    s.UseHighlightCorrection = true;
                    s.HighlightCorrectionLevel = level;
                });
            }
        }
    }
}
