using System.Collections.Generic;
using System.Globalization;

namespace galnenia.view_model
{
    /// <summary>What a print takes from the print settings.</summary>
    public partial class PrintSettingsAreaPresentationModel
    {
        /// <summary>The resolution that pages are rendered at: that of the chosen print quality, in dpi.</summary>
        public int Resolution_dpi
        {
            get { return ResolutionOf(PrintQualityKey); }
        }

        /// <summary>
        /// The job's print settings as "Key=Value" lines, settings named by TELLARIO keys:
        /// PaperSize (a custom size is PAPERSIZE_USER, with PaperName), PaperWidth_100mm and
        /// PaperHeight_100mm (the page as laid), Copies, MediaType, InputBin, PrintQuality, Resolution
        /// (dpi), Borderless; RollPaperWidth, AutoCutting, FitRollWidth and Rotate90 from roll paper;
        /// ClearCoat when the printer has it; then the configuration's PageByPage, Collate,
        /// MarginBorderlessLevel, TopQuality, OneWay, OutputMethod (Print or SaveBox) and
        /// PrintAfterReception.
        /// </summary>
        public List<string> PrintSettingLines()
        {
            var lines = new List<string>();
            var custom = currentPaperSize_ != null && currentPaperSize_.IsCustom;
            lines.Add("PaperSize=" + (custom ? PaperSizeTable.UserKey : PaperSizeKey));
            if (custom)
            {
                lines.Add("PaperName=" + currentPaperSize_.Name);
            }
            var main = MainWindowPresentationModel.Of(this);
            if (main != null)
            {
                lines.Add("PaperWidth_100mm=" + main.Document.PaperSize_100mm.Width.ToString(CultureInfo.InvariantCulture));
                lines.Add("PaperHeight_100mm=" + main.Document.PaperSize_100mm.Height.ToString(CultureInfo.InvariantCulture));
                lines.Add("Copies=" + main.NumberOfCopy.ToString(CultureInfo.InvariantCulture));
            }
            lines.Add("MediaType=" + MediaTypeKey);
            lines.Add("InputBin=" + InputBinKey);
            lines.Add("PrintQuality=" + PrintQualityKey);
            lines.Add("Resolution=" + Resolution_dpi.ToString(CultureInfo.InvariantCulture));
            lines.Add("Borderless=" + Text(isBorderlessPrint_));
            if (IsRollPaper)
            {
                lines.Add("RollPaperWidth=" + RollPaperWidthKey);
                lines.Add("AutoCutting=" + KeyAt(RollPaperOptionWindowPresentationModel.AutoCuttingKeys, RollPaperAutoCuttingIndex));
                lines.Add("FitRollWidth=" + Text(isFitRoll_));
                lines.Add("Rotate90=" + Text(isRotate90Angle_));
            }
            if (ClearCoatKey != null)
            {
                lines.Add("ClearCoat=" + ClearCoatKey);
            }
            // The configuration as the other settings window keeps it: its defaults, then what the preferences hold.
            var configuration = new ConfigurationInfoPresentationModel();
            configuration.Load();
            lines.Add("PageByPage=" + Text(configuration.IsPrintPageByPage));
            lines.Add("Collate=" + Text(configuration.IsPrintUnits));
            lines.Add("MarginBorderlessLevel=" + KeyAt(ConfigurationInfoPresentationModel.MarginBorderlessLevelKeys, configuration.CurrentMarginBorderlessIndex));
            lines.Add("TopQuality=" + Text(configuration.IsPrintTopQuality));
            lines.Add("OneWay=" + Text(configuration.IsPrintOneWay));
            lines.Add("OutputMethod=" + (configuration.UseSaveBox ? "SaveBox" : "Print"));
            lines.Add("PrintAfterReception=" + Text(configuration.PrintAfterCompleteReception));
            configuration.Destruct(false);
            return lines;
        }

        private static string Text(bool value)
        {
            return value ? "true" : "false";
        }
    }
}
