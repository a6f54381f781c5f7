using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The favorites and the print history of the main window: the settings of the printer, print,
    /// layout and color areas that an entry keeps, taken from the areas and put back through their
    /// own properties and commands; the privacy policy at each start until it is seen; the
    /// instructions.
    /// </summary>
    public partial class MainWindowPresentationModel
    {
        /// <summary>The preference that names the instructions for use (a file or an address that the shell opens).</summary>
        public const string ManualKey = "Help.Manual";

        /// <summary>The preference that tells the privacy policy was seen (its window's OK).</summary>
        public const string PrivacyPolicyShownKey = "PrivacyPolicy.IsShown";

        /// <summary>The print and layout settings an entry keeps, with the captions that the print history window shows them under.</summary>
        internal static readonly string[] BasicSettings = { "Printer", "PaperSize", "MediaType", "InputBin", "PrintQuality", "Layout" };
        internal static readonly string[] BasicCaptions =
        {
            "IDS_MYSETTINGS_PRINTER", "IDS_MYSETTINGS_PAPERSIZE", "IDS_MYSETTINGS_MEDIATYPE",
            "IDS_MYSETTINGS_PAPERSOURCE", "IDS_MYSETTINGS_PRINT_QUALITY", "IDS_MYSETTINGS_LAYOUT_TEMPLATE",
        };

        /// <summary>The print settings area's borderless and roll paper options an entry keeps (as "Print.&lt;Name&gt;"), besides the roll paper width (as "RollPaperWidth").</summary>
        internal static readonly string[] PrintParameters = { "IsBorderlessPrint", "IsFitRoll", "IsRotate90Angle", "RollPaperAutoCuttingIndex", "IsRollPaperNoSpacesTopBottom" };

        /// <summary>The color settings panel's parameters an entry keeps (as "Color.&lt;Name&gt;"); the first ones are shown under their captions.</summary>
        internal static readonly string[] ColorParameters =
        {
            "ColorBalanceC", "ColorBalanceM", "ColorBalanceY", "Brightness", "Contrast", "Highlight", "Shadow", "ApplyDarkerTone", "DarkerToneValue",
        };
        internal static readonly string[] ColorCaptions =
        {
            "IDS_MYSETTINGS_CYAN", "IDS_MYSETTINGS_MAGENTA", "IDS_MYSETTINGS_YELLOW", "IDS_MYSETTINGS_BRIGHTNESS",
            "IDS_MYSETTINGS_CONTRAST", "IDS_MYSETTINGS_HIGHLIGHT", "IDS_MYSETTINGS_SHADOW",
        };

        /// <summary>Loads the favorites; shows the privacy policy at each start until it is seen, when there is one to show.</summary>
        partial void StartFavorites()
        {
            ReloadFavorites();
            IsVisiblePrivacyPolicy = Services.GetString("IDS_PRIVACYPOLICY_MESSAGE") != "IDS_PRIVACYPOLICY_MESSAGE";
            IsVisiblePrivacyPolicyMenuItem = IsVisiblePrivacyPolicy;
            if (IsVisiblePrivacyPolicy && !PreferencesUtils.GetBoolValue(PrivacyPolicyShownKey))
            {
                OpenPrivacyPolicyWindow();
            }
        }

        /// <summary>Makes FavoriteItems anew from the favorites that the preferences keep.</summary>
        internal void ReloadFavorites()
        {
            foreach (var item in favoriteItems_)
            {
                item.Destruct();
            }
            CurrentFavorite = null;
            CurrentFavoriteIndex = -1;
            FavoriteItems = FavoriteEntry.Load(FavoriteEntry.FavoritesKey)
                .Select(entry => Construct(FavoriteInfoPresentationModel.Of(entry))).ToList();
        }

        /// <summary>
        /// Registers the current settings as a favorite under <paramref name="name"/>; returns the
        /// SYBELIX key of the message that refuses it (see <see cref="FavoriteEntry.Refusal"/>, or
        /// too many favorites), or null once it is kept.
        /// </summary>
        internal string RegisterFavorite(string name)
        {
            var favorites = FavoriteEntry.Load(FavoriteEntry.FavoritesKey);
            var refusal = FavoriteEntry.Refusal(name, favorites);
            if (refusal == null && favorites.Count >= FavoriteEntry.MaxFavorites)
            {
                refusal = "IDS_MESSAGE_WARNING_FAVORITES_COUNT";
            }
            if (refusal != null)
            {
                return refusal;
            }
            var entry = new FavoriteEntry { Name = name };
            CaptureSettings(entry.Settings);
            favorites.Add(entry);
            FavoriteEntry.Save(FavoriteEntry.FavoritesKey, favorites);
            ReloadFavorites();
            return null;
        }

        /// <summary>
        /// Adds a print to the print history, newest first, with the current settings (call it
        /// when the job is handed over or has failed). <paramref name="result"/>: 0 printed,
        /// another value as the print defines it.
        /// </summary>
        public void AddPrintHistory(string name, string imageFileName, int result)
        {
            var history = FavoriteEntry.Load(FavoriteEntry.PrintHistoryKey);
            var entry = new FavoriteEntry { Name = name, ImageFileName = imageFileName, Result = result };
            CaptureSettings(entry.Settings);
            history.Insert(0, entry);
            if (history.Count > FavoriteEntry.MaxPrintHistories)
            {
                history.RemoveRange(FavoriteEntry.MaxPrintHistories, history.Count - FavoriteEntry.MaxPrintHistories);
            }
            FavoriteEntry.Save(FavoriteEntry.PrintHistoryKey, history);
        }

        /// <summary>Applies the chosen favorite (CurrentFavorite, or the one at CurrentFavoriteIndex).</summary>
        private void ApplyCurrentFavorite()
        {
            var favorite = currentFavorite_;
            if (favorite == null && currentFavoriteIndex_ >= 0 && currentFavoriteIndex_ < favoriteItems_.Count)
            {
                favorite = favoriteItems_[currentFavoriteIndex_];
            }
            if (favorite != null && favorite.Entry != null)
            {
                ApplySettings(favorite.Entry);
            }
        }

        /// <summary>Keeps the current printer, print (borderless and the roll paper options too), layout and color settings in <paramref name="settings"/>.</summary>
        internal void CaptureSettings(Dictionary<string, string> settings)
        {
            var printer = currentPrinter_;
            if (printer != null)
            {
                settings["Printer"] = printer.Name;
                settings["PrinterPort"] = printer.PortName;
            }
            var print = basicSettingsPanelUserControlViewModel_.PrintSettingsAreaViewModel;
            Put(settings, "InputBin", ItemAt(print.InputBins, print.CurrentInputBinIndex, b => b.Name));
            Put(settings, "MediaType", print.CurrentMediaType == null ? null : print.CurrentMediaType.Name);
            Put(settings, "PaperSize", print.CurrentPaperSize == null ? null : print.CurrentPaperSize.Name);
            Put(settings, "PrintQuality", ItemAt(print.PrintQualityItems, print.CurrentPrintQualityIndex, q => q.Name));
            Put(settings, "RollPaperWidth", ItemAt(print.RollPaperOptions, print.CurrentRollPaperIndex, r => r));
            foreach (var name in PrintParameters)
            {
                settings["Print." + name] = PropertyValues.Get(print, name);
            }
            var layout = layoutSettingsArea_.CurrentLayoutTypeInfo;
            if (layout != null)
            {
                settings["Layout"] = layout.Name;
                settings["LayoutType"] = layout.Type.ToString(CultureInfo.InvariantCulture);
            }
            foreach (var name in ColorParameters)
            {
                settings["Color." + name] = PropertyValues.Get(colorSettingsPanelUserControlViewModel_, name);
            }
        }

        /// <summary>
        /// Puts the settings of an entry back: its printer is made current, then its input bin,
        /// media type, paper size and print quality, borderless and the roll paper options, its
        /// layout and its color parameters are chosen in their areas as the view chooses them. A
        /// printer that is no longer registered gets its warning and nothing is applied; a setting
        /// that the area no longer offers (or an entry kept before it was kept) is left as it is.
        /// </summary>
        internal bool ApplySettings(FavoriteEntry entry)
        {
            var settings = entry.Settings;
            string printerName;
            if (settings.TryGetValue("Printer", out printerName))
            {
                string port;
                settings.TryGetValue("PrinterPort", out port);
                var printer = registeredPrinterItems_.FirstOrDefault(p => !p.IsSeparator && p.Name == printerName && p.PortName == port);
                if (printer == null)
                {
                    FavoriteEntry.Warn(this, "IDS_MESSAGE_WARNING_FAVORITES_DELETED_PRINTER");
                    return false;
                }
                if (printer != currentPrinter_)
                {
                    CurrentPrinter = printer;
                    PrinterSelectionChanged();
                }
            }

            var print = basicSettingsPanelUserControlViewModel_.PrintSettingsAreaViewModel;
            var bin = Find(print.InputBins, settings, "InputBin", b => b.Name);
            if (bin != null && print.InputBins.IndexOf(bin) != print.CurrentInputBinIndex)
            {
                print.CurrentInputBinIndex = print.InputBins.IndexOf(bin);
                print.SelectedInputBin();
            }
            var media = Find(Flatten(print.MediaTypeItems), settings, "MediaType", m => m.Name);
            if (media != null && media != print.CurrentMediaType)
            {
                print.CurrentMediaType = media;
                print.SelectedMediaType();
            }
            var paper = Find(print.PaperSizeItems, settings, "PaperSize", p => p.IsSeparator ? null : p.Name);
            if (paper != null && paper != print.CurrentPaperSize)
            {
                print.CurrentPaperSize = paper;
                print.SelectedPaperSize();
            }
            var quality = Find(print.PrintQualityItems, settings, "PrintQuality", q => q.Name);
            if (quality != null && print.PrintQualityItems.IndexOf(quality) != print.CurrentPrintQualityIndex)
            {
                print.CurrentPrintQualityIndex = print.PrintQualityItems.IndexOf(quality);
                print.SelectedPrintQuality();
            }
            // Borderless only where the paper allows it; the roll paper width as the roll paper option window sets it.
            foreach (var name in PrintParameters)
            {
                string value;
                if (settings.TryGetValue("Print." + name, out value) && (name != "IsBorderlessPrint" || print.IsBorderlessPrintEnabled))
                {
                    PropertyValues.Set(print, name, value);
                }
            }
            var rollPaper = Find(print.RollPaperOptions, settings, "RollPaperWidth", r => r);
            if (rollPaper != null)
            {
                print.SetRollPaperOption(print.RollPaperOptions.IndexOf(rollPaper), print.RollPaperAutoCuttingIndex, print.IsRollPaperNoSpacesTopBottom);
            }

            var layout = Find(layoutSettingsArea_.RegisteredLayoutTypeItems, settings, "Layout",
                l => l.IsSeparator || l.IsOperation || settings["LayoutType"] != l.Type.ToString(CultureInfo.InvariantCulture) ? null : l.Name);
            if (layout != null && layout != layoutSettingsArea_.CurrentLayoutTypeInfo)
            {
                layoutSettingsArea_.CurrentLayoutTypeInfo = layout;
                layoutSettingsArea_.SelectLayout();
            }

            foreach (var name in ColorParameters)
            {
                string value;
                if (settings.TryGetValue("Color." + name, out value))
                {
                    PropertyValues.Set(colorSettingsPanelUserControlViewModel_, name, value);
                }
            }
            return true;
        }

        /// <summary>The manual shipped with the editor, in the editor's folder; opened when the preferences name none.</summary>
        internal static string DefaultManual
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Manual.html"); }
        }

        /// <summary>
        /// Opens the instructions for use that the preferences name (<see cref="ManualKey"/>), or
        /// else <see cref="DefaultManual"/>, through the shell; a file that is missing gets a message.
        /// </summary>
        private void OpenManual()
        {
            var manual = PreferencesUtils.GetStringValue(ManualKey);
            if (string.IsNullOrEmpty(manual))
            {
                manual = DefaultManual;
            }
            Uri address;
            if (Uri.TryCreate(manual, UriKind.Absolute, out address) && !address.IsFile || File.Exists(manual))
            {
                Process.Start(new ProcessStartInfo(manual) { UseShellExecute = true });
            }
            else
            {
                Services.ShowMessageBox(this, Services.GetString("IDS_MAIN_APPNAME"), Services.GetString("IDS_MESSAGE_ERR_REQUIRED_FILE_NOT_FOUND"),
                    MessageBox.Button.OK, MessageBox.Image.Error, MessageBox.Result.OK);
            }
        }

        private static void Put(Dictionary<string, string> settings, string key, string value)
        {
            if (value != null)
            {
                settings[key] = value;
            }
        }

        private static string ItemAt<T>(List<T> items, int index, Func<T, string> name)
        {
            return index >= 0 && index < items.Count ? name(items[index]) : null;
        }

        /// <summary>The item whose name is the setting's value; null when the setting or the item is missing.</summary>
        private static T Find<T>(IEnumerable<T> items, Dictionary<string, string> settings, string key, Func<T, string> name) where T : class
        {
            string value;
            return settings.TryGetValue(key, out value) ? items.FirstOrDefault(item => name(item) == value) : null;
        }

        /// <summary>The media types with the ones that each groups.</summary>
        private static IEnumerable<MediaTypeDataPresentationModel> Flatten(IEnumerable<MediaTypeDataPresentationModel> items)
        {
            return items.SelectMany(m => new[] { m }.Concat(Flatten(m.Items)));
        }
    }
}
