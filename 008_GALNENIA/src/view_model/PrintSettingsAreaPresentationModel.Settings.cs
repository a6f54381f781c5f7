using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The print settings of the current printer. Its lists come from the printer's capabilities
    /// (TELLARIO keys, shown by their names): the input bin narrows the media, the medium the paper
    /// sizes (the user's custom sizes join them) and the print qualities. The paper chosen is the
    /// document's page.
    /// </summary>
    public partial class PrintSettingsAreaPresentationModel
    {
        private const int Visible = 0;
        private const int Collapsed = 2;

        /// <summary>The levels of a custom print quality, from fast to fine.</summary>
        internal static readonly string[] CustomPrintQualityKeys =
        {
            "IDS_PRINT_STRING_QUALITY1", "IDS_PRINT_STRING_QUALITY2", "IDS_PRINT_STRING_QUALITY3",
            "IDS_PRINT_STRING_QUALITY4", "IDS_PRINT_STRING_QUALITY5",
        };

        /// <summary>The resolution that each print quality prints at, in dpi.</summary>
        private static readonly Dictionary<string, int> resolutions_ = new Dictionary<string, int>
        {
            { "IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_FAST", 150 },
            { "IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_NORMAL", 300 },
            { "IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_BEAUTIFUL", 450 },
            { "IDS_DIRECTPRINTLIBRARY_PRINTQUALITYTHREE_HIGHEST", 600 },
            { CustomPrintQualityKeys[0], 150 }, { CustomPrintQualityKeys[1], 200 }, { CustomPrintQualityKeys[2], 300 },
            { CustomPrintQualityKeys[3], 450 }, { CustomPrintQualityKeys[4], 600 },
        };

        private const int DefaultResolution_dpi = 300;

        private PrinterCapabilities capabilities_;
        private List<string> inputBinKeys_ = new List<string>();
        private List<string> mediaTypeKeys_ = new List<string>();
        private List<string> printQualityKeys_ = new List<string>();
        private List<string> rollPaperWidthKeys_ = new List<string>();
        private List<string> clearCoatKeys_ = new List<string>();
        private List<string> printPurposeKeys_ = new List<string>();
        private readonly HashSet<int> drpImageIds_ = new HashSet<int>();
        private bool applying_;
        /// <summary>True while the document's page is the paper turned a quarter (rotate 90 on roll paper).</summary>
        private bool turned_;

        /// <summary>The print settings area of the main window that a model belongs to, or null.</summary>
        public static PrintSettingsAreaPresentationModel Of(ObjectPresentationModel model)
        {
            var main = MainWindowPresentationModel.Of(model);
            return main == null ? null : main.BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel;
        }

        /// <summary>The chosen input bin (and below, media type, print quality, clear coat, roll paper width): its TELLARIO key, null for none.</summary>
        public string InputBinKey
        {
            get { return KeyAt(inputBinKeys_, currentInputBinIndex_); }
        }

        public string MediaTypeKey
        {
            get { return KeyAt(mediaTypeKeys_, mediaTypeItems_.IndexOf(currentMediaType_)); }
        }

        /// <summary>The chosen paper size's Id: its TELLARIO key, or <see cref="PaperSizeTable.CustomPrefix"/> and its name.</summary>
        public string PaperSizeKey
        {
            get { return currentPaperSize_ == null ? null : currentPaperSize_.Id; }
        }

        public string PrintQualityKey
        {
            get { return KeyAt(printQualityKeys_, currentPrintQualityIndex_); }
        }

        public string ClearCoatKey
        {
            get { return KeyAt(clearCoatKeys_, currentClearCoatIndex_); }
        }

        public string RollPaperWidthKey
        {
            get { return KeyAt(rollPaperWidthKeys_, currentRollPaperIndex_); }
        }

        public bool IsRollPaper
        {
            get { return IsRollPaperBin(InputBinKey); }
        }

        private static bool IsRollPaperBin(string inputBinKey)
        {
            return inputBinKey != null && inputBinKey.Contains("ROLLPAPER");
        }

        /// <summary>The roll paper option's automatic cutting (an index of its window's list) and "no spaces at top and bottom".</summary>
        public int RollPaperAutoCuttingIndex { get; set; }
        public bool IsRollPaperNoSpacesTopBottom { get; set; }

        /// <summary>True for an image that the CRP setting window set to DRP.</summary>
        public bool IsDRPImage(int imageId)
        {
            return drpImageIds_.Contains(imageId);
        }

        internal void SetDRPImages(IEnumerable<int> imageIds)
        {
            drpImageIds_.Clear();
            drpImageIds_.UnionWith(imageIds);
        }

        internal static int ResolutionOf(string printQualityKey)
        {
            int dpi;
            return printQualityKey != null && resolutions_.TryGetValue(printQualityKey, out dpi) ? dpi : DefaultResolution_dpi;
        }

        /// <summary>The finest resolution among the printer's qualities for the chosen medium; 0 without any.</summary>
        internal int MaxPrinterResolution_dpi
        {
            get { return capabilities_ == null ? 0 : capabilities_.PrintQualitiesOf(MediaTypeKey ?? string.Empty).Select(ResolutionOf).DefaultIfEmpty(0).Max(); }
        }

        /// <summary>The select media window's items, each made by <paramref name="construct"/> and then filled: for each input bin, the medium it would print on.</summary>
        internal List<SelectMediaTypeWindowItemPresentationModel> MediaTypeChoices(Func<SelectMediaTypeWindowItemPresentationModel, SelectMediaTypeWindowItemPresentationModel> construct)
        {
            var medium = MediaTypeKey;
            var rollPaper = KeyAt(rollPaperOptions_, currentRollPaperIndex_);
            return inputBinKeys_.ConvertAll(bin =>
            {
                var media = capabilities_.MediaTypesOf(bin);
                var choice = media.Contains(medium) ? medium : media.FirstOrDefault();
                var roll = IsRollPaperBin(bin);
                var item = construct(new SelectMediaTypeWindowItemPresentationModel());
                item.InputBinName = Services.GetString(bin);
                item.MediaTypeName = Services.GetString(choice ?? "IDS_MEDIASETTING_NONE");
                item.IsEnabled = choice != null;
                item.RollPaperName = roll ? rollPaper : null;
                item.IsEnabledRollPaperName = roll;
                item.IsVisibleRollPaperName = VisibleIf(roll);
                return item;
            });
        }

        /// <summary>Lists the media of the chosen bin (keeping the medium if the bin takes it, else its first one) and what follows.</summary>
        private void ListMediaTypes(bool takeBinsMedium)
        {
            var medium = MediaTypeKey;
            mediaTypeKeys_ = capabilities_ == null ? new List<string>() : capabilities_.MediaTypesOf(InputBinKey ?? string.Empty);
            var old = mediaTypeItems_;
            Set(ref mediaTypeItems_, mediaTypeKeys_.Select(key =>
            {
                var mediaType = Construct(new MediaTypeDataPresentationModel());
                mediaType.Name = Services.GetString(key);
                return mediaType;
            }).ToList(), mediaTypeItemsChangedCallback_);
            var index = takeBinsMedium ? Math.Min(0, mediaTypeKeys_.Count - 1) : IndexOf(mediaTypeKeys_, medium);
            CurrentMediaType = index < 0 ? null : mediaTypeItems_[index];
            old.ForEach(m => m.Destruct());
            ListPaperSizes();
            ListPrintQualities();
        }

        /// <summary>Lists the paper sizes of the chosen medium and the custom sizes, keeping the chosen one if it is still there.</summary>
        private void ListPaperSizes()
        {
            var paper = PaperSizeKey;
            var sizes = capabilities_ == null ? new List<PaperSizeDataPresentationModel>()
                : capabilities_.PaperSizesOf(MediaTypeKey ?? string.Empty).Select(PaperSizeTable.Printer).Concat(PaperSizeTable.LoadCustom()).ToList();
            var old = paperSizeItems_;
            Set(ref paperSizeItems_, sizes.Select(p => Construct(p)).ToList(), paperSizeItemsChangedCallback_);
            CurrentPaperSize = paperSizeItems_.FirstOrDefault(p => p.Id == paper) ?? paperSizeItems_.FirstOrDefault();
            old.ForEach(p => p.Destruct());
        }

        /// <summary>Lists the print qualities of the chosen medium, keeping the chosen one if it is still there.</summary>
        private void ListPrintQualities()
        {
            var quality = PrintQualityKey;
            SetPrintQualities(capabilities_ == null ? new List<string>() : capabilities_.PrintQualitiesOf(MediaTypeKey ?? string.Empty));
            CurrentPrintQualityIndex = IndexOf(printQualityKeys_, quality);
        }

        private void SetPrintQualities(List<string> keys)
        {
            printQualityKeys_ = keys;
            Replace(ref printQualityItems_, printQualityItemsChangedCallback_, keys, (quality, key) =>
            {
                var custom = CustomPrintQualityKeys.Contains(key);
                quality.Name = Services.GetString(custom ? "IDS_MAIN_PRINTQUALITY_CUSTOM" : key);
                quality.Type = custom ? 1 : 0;
            });
        }

        /// <summary>Makes a custom print quality level (an index of <see cref="CustomPrintQualityKeys"/>) the chosen quality, after the printer's.</summary>
        internal void SelectCustomPrintQuality(int level)
        {
            Applying(() =>
            {
                SetPrintQualities(printQualityKeys_.Where(k => !CustomPrintQualityKeys.Contains(k)).Concat(new[] { CustomPrintQualityKeys[level] }).ToList());
                CurrentPrintQualityIndex = printQualityKeys_.Count - 1;
            });
        }

        /// <summary>Lists the paper sizes again, after the custom sizes changed.</summary>
        internal void RefreshPaperSizes()
        {
            Applying(ListPaperSizes);
        }

        /// <summary>Takes up the roll paper option window's choice.</summary>
        internal void SetRollPaperOption(int rollPaperIndex, int autoCuttingIndex, bool isNoSpacesTopBottom)
        {
            RollPaperAutoCuttingIndex = autoCuttingIndex;
            IsRollPaperNoSpacesTopBottom = isNoSpacesTopBottom;
            Applying(() => CurrentRollPaperIndex = rollPaperIndex);
        }

        /// <summary>
        /// Runs a change of the settings, then sets the flags that follow and the document's page.
        /// The view's answers to the lists it is handed (a selection cleared or moved) come back
        /// as commands while it runs; they are let pass.
        /// </summary>
        private void Applying(Action change)
        {
            if (applying_)
            {
                return;
            }
            applying_ = true;
            try
            {
                change();
                UpdateFlags();
            }
            finally
            {
                applying_ = false;
            }
            ApplyPaper();
        }

        private void UpdateFlags()
        {
            var printer = capabilities_ != null;
            var roll = IsRollPaper;
            var borderless = printer && PaperSizeTable.IsBorderlessAllowed(PaperSizeKey);
            IsPaperSizeVisibility = Visible;
            IsPaperSizeEnabled = paperSizeItems_.Count > 0;
            IsSupportPrintQuality = VisibleIf(printQualityItems_.Count > 0);
            IsPrintQualityEnabled = printQualityItems_.Count > 0;
            IsBorderlessPrintVisibility = Visible;
            IsBorderlessPrintEnabled = borderless;
            IsGWBorderlessPrintEnabled = borderless;
            if (!borderless)
            {
                IsBorderlessPrint = false;
            }
            IsRollPaperWidthVisibility = VisibleIf(roll);
            RollPaperSizeVisibility = VisibleIf(roll);
            RollPaperOptionVisibility = VisibleIf(roll);
            FitRollVisibility = VisibleIf(roll);
            Rotate90AngleVisibility = VisibleIf(roll);
            IsRollPaperOptionEnabled = roll;
            IsFitRollEnabled = roll;
            IsRotate90AngleEnabled = roll;
            CurrentRollPaperSizeLabel = roll ? KeyAt(rollPaperOptions_, currentRollPaperIndex_) : null;
            ClearCoatVisibility = VisibleIf(clearCoats_.Count > 0);
            IsClearCoatEnabled = clearCoats_.Count > 0;
            PrintPurposeVisibility = VisibleIf(printPurposes_.Count > 0);
            IsPrintPurposeEnabled = printPurposes_.Count > 0;
            CrpVisibility = VisibleIf(printer);
            CrpSettingVisibility = VisibleIf(printer);
            DrpVisibility = VisibleIf(printer);
            IsCRPEnabled = printer;
            IsDRPEnabled = printer;
            IsCRPSettingEnabled = printer && usingCRPState_ == 1;
        }

        /// <summary>
        /// Makes the chosen paper the document's page: laid as the layout's orientation says, with
        /// no margin for a borderless print; on roll paper turned a quarter for "rotate 90", then
        /// for "fit to roll width" scaled to the roll's width.
        /// </summary>
        public void ApplyPaper()
        {
            var main = MainWindowPresentationModel.Of(this);
            var size = currentPaperSize_ == null ? Size.Empty : PaperSizeTable.SizeOf(currentPaperSize_);
            if (main == null || size.Width <= 0 || size.Height <= 0)
            {
                return;
            }
            // The layout's orientation follows the page, which is the other one while it is turned.
            if (main.LayoutSettingsArea != null && main.LayoutSettingsArea.IsLandscape != turned_)
            {
                size = new Size(size.Height, size.Width);
            }
            turned_ = IsRollPaper && isRotate90Angle_;
            if (turned_)
            {
                size = new Size(size.Height, size.Width);
            }
            var rollWidth = PaperSizeTable.RollWidthOf(RollPaperWidthKey);
            if (IsRollPaper && isFitRoll_ && rollWidth > 0)
            {
                size = new Size(rollWidth, (int)Math.Round((double)size.Height * rollWidth / size.Width));
            }
            main.Document.SetPaper(size, isBorderlessPrint_ ? 0 : PaperSizeTable.MarginOf(PaperSizeKey));
            LayoutPaperRectSize_100mm.Width = main.Document.PrintableArea_100mm.Width;
            LayoutPaperRectSize_100mm.Height = main.Document.PrintableArea_100mm.Height;
        }

        /// <summary>Makes the items of a list anew, one a key, each filled once it is announced; the old ones end once the new list is announced.</summary>
        private void Replace<T>(ref List<T> field, IntPtr changedCallback, IEnumerable<string> keys, Action<T, string> fill) where T : ObjectPresentationModel, new()
        {
            var old = field;
            Set(ref field, keys.Select(key =>
            {
                var item = Construct(new T());
                fill(item, key);
                return item;
            }).ToList(), changedCallback);
            old.ForEach(item => item.Destruct());
        }

        private static List<string> Listed(string value)
        {
            return (value ?? string.Empty).Split(',').Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
        }

        private static string KeyAt(IList<string> keys, int index)
        {
            return index >= 0 && index < keys.Count ? keys[index] : null;
        }

        /// <summary>The index of a key, the first one when it is not there, -1 for no keys.</summary>
        private static int IndexOf(List<string> keys, string key)
        {
            return keys.Count == 0 ? -1 : Math.Max(0, keys.IndexOf(key));
        }

        private static int VisibleIf(bool visible)
        {
            return visible ? Visible : Collapsed;
        }
    }
}
