using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using GALNENIA.Utility;

namespace galnenia.view_model
{
    /// <summary>
    /// The registered printers and the current one, kept in the preferences: "Printers.Count", then
    /// for each printer "Printers.&lt;n&gt;" (from 0) holding "Address=&lt;its PortName&gt;" and the
    /// "Key=Value" lines it last answered, one a line; "Printers.Current" holds the current
    /// printer's address.
    /// </summary>
    public partial class MainWindowPresentationModel
    {
        private const string PrinterCountKey = "Printers.Count";
        private const string PrinterKey = "Printers.";
        private const string CurrentPrinterKey = "Printers.Current";

        /// <summary>Loads the registered printers and makes the remembered one current (the first when it is gone).</summary>
        partial void StartPrinters()
        {
            var printers = new List<PrinterInfoPresentationModel>();
            var count = PreferencesUtils.GetIntValue(PrinterCountKey);
            for (int i = 0; i < count; i++)
            {
                var capabilities = new PrinterCapabilities((PreferencesUtils.GetStringValue(PrinterKey + i.ToString(CultureInfo.InvariantCulture)) ?? string.Empty).Split('\n'));
                printers.Add(Construct(PrinterInfoPresentationModel.From(capabilities, capabilities.Value("Address"))));
            }
            RegisteredPrinterItems = printers;
            var current = PreferencesUtils.GetStringValue(CurrentPrinterKey);
            CurrentPrinter = printers.FirstOrDefault(p => p.PortName == current) ?? printers.FirstOrDefault();
            BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.ApplyCapabilities(CurrentPrinter == null ? null : CurrentPrinter.Capabilities);
        }

        /// <summary>
        /// Makes a printer current and remembers it; it is asked for its capabilities (while it
        /// does not answer, those it last answered stay), which go to the print settings area.
        /// </summary>
        public void ChoosePrinter(PrinterInfoPresentationModel printer)
        {
            CurrentPrinter = printer;
            PreferencesUtils.SetStringValue(CurrentPrinterKey, printer == null ? null : printer.PortName);
            if (printer != null)
            {
                var capabilities = PrinterConnection.Query(printer.PortName);
                if (capabilities != null)
                {
                    printer.Capabilities = capabilities;
                    SavePrinters();
                }
            }
            BasicSettingsPanelUserControlViewModel.PrintSettingsAreaViewModel.ApplyCapabilities(printer == null ? null : printer.Capabilities);
            RefreshPrintEnable();
        }

        /// <summary>
        /// Registers printers (models not yet announced) that are not registered yet; the first
        /// becomes current if none is. The list is saved.
        /// </summary>
        public void AddPrinters(IEnumerable<PrinterInfoPresentationModel> printers)
        {
            var registered = new List<PrinterInfoPresentationModel>(registeredPrinterItems_);
            foreach (var printer in printers)
            {
                if (!registered.Any(p => p.PortName == printer.PortName))
                {
                    registered.Add(Construct(printer));
                }
            }
            RegisteredPrinterItems = registered;
            SavePrinters();
            if (currentPrinter_ == null && registered.Count > 0)
            {
                ChoosePrinter(registered[0]);
            }
        }

        /// <summary>
        /// Keeps only the registered printers at the given addresses; when the current one goes,
        /// the first left (or none) becomes current. The list is saved.
        /// </summary>
        public void KeepPrinters(ICollection<string> addresses)
        {
            var removed = registeredPrinterItems_.Where(p => !addresses.Contains(p.PortName)).ToList();
            RegisteredPrinterItems = registeredPrinterItems_.Except(removed).ToList();
            SavePrinters();
            if (removed.Contains(currentPrinter_))
            {
                ChoosePrinter(registeredPrinterItems_.FirstOrDefault());
            }
            foreach (var printer in removed)
            {
                printer.Destruct();
            }
        }

        /// <summary>Writes the registered printers to the preferences.</summary>
        private void SavePrinters()
        {
            var oldCount = PreferencesUtils.GetIntValue(PrinterCountKey);
            for (int i = 0; i < registeredPrinterItems_.Count; i++)
            {
                var printer = registeredPrinterItems_[i];
                var lines = new[] { "Address=" + printer.PortName }
                    .Concat(printer.Capabilities.ToLines().Where(line => !line.StartsWith("Address=")));
                PreferencesUtils.SetStringValue(PrinterKey + i.ToString(CultureInfo.InvariantCulture), string.Join("\n", lines));
            }
            for (int i = registeredPrinterItems_.Count; i < oldCount; i++)
            {
                PreferencesUtils.SetStringValue(PrinterKey + i.ToString(CultureInfo.InvariantCulture), null);
            }
            PreferencesUtils.SetValue(PrinterCountKey, registeredPrinterItems_.Count);
        }
    }
}
