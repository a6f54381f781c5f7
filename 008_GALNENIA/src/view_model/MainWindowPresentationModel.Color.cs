using System;
using System.Collections.Generic;
using System.Linq;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The colour settings' part of the main window: which images a colour change goes to, the
    /// change itself as an undo step, and the colour panels brought up to date after each change
    /// of the document.
    /// </summary>
    public partial class MainWindowPresentationModel
    {
        /// <summary>The preference that sends colour changes to the shown image (true, the default) or to every image.</summary>
        public const string IsTargetOfCurrentImageKey = "OtherSettings.IsTargetOfCurrentImage";

        partial void StartColor()
        {
            document_.Changed += ShowColorSettings;
            ShowColorSettings();
        }

        /// <summary>The colour panel and the colour management area show the settings of <see cref="ColorImage"/>.</summary>
        private void ShowColorSettings()
        {
            ColorSettingsPanelUserControlViewModel.ShowSettings();
            BasicSettingsPanelUserControlViewModel.ColorManagementSettingsAreaViewModel.ShowSettings();
        }

        /// <summary>
        /// The image whose colour settings are shown: the image of the first selected slot, else
        /// of the first selected thumbnail, else the first image of the current page; null while
        /// there is none.
        /// </summary>
        public DocumentImage ColorImage
        {
            get
            {
                var image = document_.SelectedSlots.Select(document_.ImageOf).FirstOrDefault(i => i != null);
                var thumbnail = ThumbnailArea == null ? null : ThumbnailArea.ArrangedThumbnailItems.FirstOrDefault(t => t.IsSelected && t.ImageID != null);
                if (image == null && thumbnail != null)
                {
                    image = document_.Images.Find(i => i.Id == thumbnail.ImageID.Id);
                }
                if (image == null && document_.CurrentPage != null)
                {
                    image = document_.CurrentPage.Slots.Select(document_.ImageOf).FirstOrDefault(i => i != null);
                }
                return image;
            }
        }

        /// <summary>The images that a colour change goes to: <see cref="ColorImage"/>, or every image when the other settings say so.</summary>
        public List<DocumentImage> ColorTargets
        {
            get
            {
                var image = ColorImage;
                if (image == null)
                {
                    return new List<DocumentImage>();
                }
                bool toCurrent = PreferencesUtils.GetStringValue(IsTargetOfCurrentImageKey) == null || PreferencesUtils.GetBoolValue(IsTargetOfCurrentImageKey);
                return toCurrent ? new List<DocumentImage> { image } : new List<DocumentImage>(document_.Images);
            }
        }

        /// <summary>
        /// Makes a colour change to the target images: one undo step (or a part of the continuous
        /// change going on), after which the document announces itself changed. A change that
        /// leaves every target as it was is no step.
        /// </summary>
        public void ChangeColor(Action<ColorSettings> change)
        {
            var changed = ColorTargets.Where(image =>
            {
                var settings = image.ColorSettings.Clone();
                change(settings);
                return !settings.Equals(image.ColorSettings);
            }).ToList();
            if (changed.Count > 0)
            {
                document_.Modify(() => changed.ForEach(image => change(image.ColorSettings)));
            }
        }

        /// <summary>The monitor's profile changed: the preview and the correction images are drawn again.</summary>
        private void RedrawForMonitorProfile()
        {
            document_.NotifyChanged();
            var correctionSettingWindow = BasicSettingsPanelUserControlViewModel.ColorManagementSettingsAreaViewModel.CorrectionSettingWindow;
            if (correctionSettingWindow != null)
            {
                correctionSettingWindow.SystemDidChangeMonitorProfile();
            }
        }
    }
}
