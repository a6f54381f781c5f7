/*
 * Swaps in a printer's capabilities and rebuilds the area's lists from them inside Applying, which
 * then updates the flags and the page. Current choices are saved as keys first. The key lists and
 * their named items are then replaced, and each choice is found again by its key. Media types are
 * relisted last, and they in turn relist paper sizes and print qualities.
 */
using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    public partial class PrintSettingsAreaPresentationModel
    {
        /// <summary>
        /// Takes up the capabilities of the printer made current (null: no printer): the lists of
        /// the area come from them (print purposes from an optional "PrintPurposes" line), the
        /// choices are kept where the printer offers them.
        /// </summary>
        public void ApplyCapabilities(PrinterCapabilities capabilities)
        {
            Applying(() =>
            {
                // Read before the key lists change, since each key is looked up by index in the
                // old list.
                var inputBin = InputBinKey;
                var clearCoat = ClearCoatKey;
                var printPurpose = KeyAt(printPurposeKeys_, currentPrintPurposeIndex_);
                var rollPaperWidth = RollPaperWidthKey;
                capabilities_ = capabilities;
                inputBinKeys_ = capabilities == null ? new List<string>() : capabilities.InputBins;
                clearCoatKeys_ = capabilities == null ? new List<string>() : capabilities.ClearCoats;
                // Listed splits on commas, trims and drops blanks: " A, ,B" gives A and B; a
                // missing value gives no purposes.
                printPurposeKeys_ = capabilities == null ? new List<string>() : Listed(capabilities.Value("PrintPurposes"));
                rollPaperWidthKeys_ = capabilities == null ? new List<string>() : capabilities.RollPaperWidths;
                Replace(ref inputBins_, inputBinsChangedCallback_, inputBinKeys_, (bin, key) => bin.Name = Services.GetString(key));
                Replace(ref clearCoats_, clearCoatsChangedCallback_, clearCoatKeys_, (clearCoat, key) => clearCoat.Name = Services.GetString(key));
                Replace(ref printPurposes_, printPurposesChangedCallback_, printPurposeKeys_, (purpose, key) => purpose.Name = Services.GetString(key));
                RollPaperOptions = rollPaperWidthKeys_.Select(Services.GetString).ToList();
                // The old key's new position, else the first entry, or -1 when the list is empty.
                CurrentInputBinIndex = IndexOf(inputBinKeys_, inputBin);
                CurrentClearCoatIndex = IndexOf(clearCoatKeys_, clearCoat);
                CurrentPrintPurposeIndex = IndexOf(printPurposeKeys_, printPurpose);
                CurrentRollPaperIndex = IndexOf(rollPaperWidthKeys_, rollPaperWidth);
                // Passing false keeps the current medium if the new bin still offers it.
                ListMediaTypes(false);
            });
        }
    }
}
