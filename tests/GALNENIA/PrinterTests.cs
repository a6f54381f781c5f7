/*
 * Drives the main window's printer windows through their presentation-model links, the way the
 * view models would, against Printer instances listening on this machine. Each test creates
 * Printer objects and an EditorModels in using blocks and points a preference such as
 * Printers.SearchAddress or Printers.Port at those printers. It then opens a window through
 * MainWindow, sets properties, calls commands, and asserts on the window links, the registered
 * printers and the current printer. Searches and status queries finish in the background, so
 * Search and WaitUntil poll IsSearching or IsGettingDetails. The shared xUnit collection keeps
 * these tests from running in parallel with other classes in that collection.
 */
using System;
using System.Linq;
using System.Threading;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;
using galnenia.view_model;
using PrinterDevice;
using Xunit;

namespace Tests.GALNENIA
{
    /// <summary>
    /// The printers' windows and the main window's printers, driven through their links as the
    /// view models do, against printer stand-ins on this machine.
    /// </summary>
    [Collection("GALNENIA presentation models")]
    public class PrinterTests
    {
        [Fact]
        public void SearchFindsTwoStandInsAndRegistersTheChosenOne()
        {
            // The key=value strings set what each printer reports. Only Studio A declares a paper
            // size, which is checked once it is registered.
            using (var a = new Printer(0, "Name=Studio A", "SerialNumber=A1", "PaperSizes=IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A3"))
            using (var b = new Printer(0, "Name=Studio B", "SerialNumber=B2"))
            using (var editor = new EditorModels())
            {
                // Both printers' search ports go into one comma-separated list, so a single search
                // reaches both.
                PreferencesUtils.SetStringValue("Printers.SearchAddress", "127.0.0.1:" + a.SearchPort + ", 127.0.0.1:" + b.SearchPort);
                editor.MainWindow.OpenPrinterSearchWindow();
                var search = editor.MainWindow.PrinterSearchWindow;
                Assert.Equal(5, search.SearchTypes.Count);
                // Under the search type at index 3, searching is disabled. Switching back to index
                // 0 enables it again so that Search can run.
                search.CurrentSearchType = search.SearchTypes[3];
                Assert.False(search.IsSearchPrinterEnable);
                search.CurrentSearchType = search.SearchTypes[0];

                Search(search);
                // Answers can arrive in either order, so the serial numbers are sorted before
                // comparison.
                Assert.Equal(new[] { "A1", "B2" }, search.SearchedPrinterItems.Select(p => p.SerialNo).OrderBy(s => s));
                // No item is targeted yet, so registering stays disabled.
                Assert.False(search.IsRegisterPrinterEnable);
                var studioA = search.SearchedPrinterItems.Single(p => p.Name == "Studio A");
                // The listed port is the printer's Port, not the SearchPort the search went to.
                Assert.Equal("127.0.0.1:" + a.Port, studioA.PortName);
                studioA.IsTarget = true;
                // CheckSearchType is called again after IsTarget changes so that
                // IsRegisterPrinterEnable is re-evaluated.
                search.CheckSearchType();
                Assert.True(search.IsRegisterPrinterEnable);
                search.RegisterPrinter();

                // Registering closes the search window, which leaves its link null.
                Assert.Null(editor.MainWindow.PrinterSearchWindow);
                Assert.Equal("Studio A", editor.MainWindow.RegisteredPrinterItems.Single().Name);
                // ModelOf unwraps the current printer's link to its presentation model to reach
                // the reported capabilities.
                var current = EditorModels.ModelOf<PrinterInfoPresentationModel>(editor.MainWindow.CurrentPrinter);
                Assert.Equal(new[] { "IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A3" }, current.Capabilities.PaperSizes);

                editor.MainWindow.OpenPrinterSearchWindow();
                search = editor.MainWindow.PrinterSearchWindow;
                Search(search);
                // A second search marks the already registered printer as registered and leaves
                // the other one unregistered.
                Assert.False(search.SearchedPrinterItems.Single(p => p.Name == "Studio A").NotRegistered);
                Assert.True(search.SearchedPrinterItems.Single(p => p.Name == "Studio B").NotRegistered);
            }
        }

        [Fact]
        public void PrinterRegisteredByAddressShowsItsStatusAndIsRemoved()
        {
            using (var printer = new Printer(0, "Name=Studio A", "Status=Error", "ErrorText=Paper jam"))
            using (var editor = new EditorModels())
            {
                PreferencesUtils.SetValue("Printers.Port", printer.Port);
                RegisterByAddress(editor);
                Assert.Null(editor.MainWindow.PrinterSearchWindow);
                Assert.Equal("127.0.0.1:" + printer.Port, editor.MainWindow.CurrentPrinter.PortName);

                editor.MainWindow.OpenPrinterStatusWindow();
                var status = editor.MainWindow.PrinterStatusWindow;
                status.GetPrinterDetails();
                WaitUntil(() => !status.IsGettingDetails);
                // When details finish, the progress bar stands at its maximum.
                Assert.Equal(status.MaxProgressValue, status.CurrentProgressValue);
                // The printer's Status and ErrorText come back joined as "Error: Paper jam".
                Assert.Equal("Error: Paper jam", status.TargetPrinterInfo.ConnectionName);

                editor.MainWindow.OpenPrinterRemoveWindow();
                var remove = editor.MainWindow.PrinterRemoveWindow;
                // CanDelete is refreshed only by UpdateCanDelete, so it is called again after each
                // IsTarget change.
                remove.UpdateCanDelete();
                Assert.False(remove.CanDelete);
                remove.Printers.Single().IsTarget = true;
                remove.UpdateCanDelete();
                Assert.True(remove.CanDelete);
                remove.Ok();
                Assert.Null(editor.MainWindow.PrinterRemoveWindow);
                Assert.Empty(editor.MainWindow.RegisteredPrinterItems);
                // The only printer was removed, so no current printer remains.
                Assert.Null(editor.MainWindow.CurrentPrinter);
            }
        }

        [Fact]
        public void WrongAddressIsRefusedAndUnreachablePrinterReported()
        {
            using (var editor = new EditorModels())
            {
                editor.MainWindow.OpenPrinterSearchWindow();
                editor.MainWindow.PrinterSearchWindow.OpenPrinterIPInputWindow();
                var input = editor.MainWindow.PrinterSearchWindow.PrinterIPInputWindow;
                Assert.False(input.IsSuitableIP);
                // 256 lies outside an octet's range, so the address is still refused.
                input.IpV4AddressFirst = 256;
                input.IpV4AddressFourth = 1;
                Assert.False(input.IsSuitableIP);
                input.IsIpV6Address = true;
                // An IPv6 address may contain "::" only once.
                input.IpV6Address = "fe80::1::2";
                Assert.False(input.IsSuitableIP);
                input.IpV6Address = "::1";
                Assert.True(input.IsSuitableIP);
                // Switching back to IPv4 re-checks the IPv4 fields, and 256 in the first field
                // still refuses them.
                input.IsIpV4Address = true;
                Assert.False(input.IsSuitableIP);
                input.RegisterIP();
                // RegisterIP on a refused address does nothing and shows no message.
                Assert.Empty(editor.Messages);

                // The disposed printer leaves a port on which nothing answers.
                var gone = new Printer(0);
                gone.Dispose();
                PreferencesUtils.SetValue("Printers.Port", gone.Port);
                input.IpV4AddressFirst = 127;
                input.RegisterIP();
                // The failed connection shows one warning, keeps the address window open and
                // registers nothing.
                Assert.Equal(new[] { "IDS_MAIN_APPNAME: IDS_MESSAGE_WARNING_PRINTER_COMN" }, editor.Messages);
                Assert.NotNull(editor.MainWindow.PrinterSearchWindow.PrinterIPInputWindow);
                Assert.Empty(editor.MainWindow.RegisteredPrinterItems);
            }
        }

        [Fact]
        public void RegisteredPrintersAndTheCurrentOneSurviveARestart()
        {
            using (var a = new Printer(0, "Name=Studio A"))
            using (var b = new Printer(0, "Name=Studio B", "PaperSizes=IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A3"))
            using (var editor = new EditorModels())
            {
                PreferencesUtils.SetValue("Printers.Port", a.Port);
                RegisterByAddress(editor);
                PreferencesUtils.SetValue("Printers.Port", b.Port);
                RegisterByAddress(editor);
                // Choosing the second printer and announcing the change makes it current before
                // the restart.
                editor.MainWindow.CurrentPrinter = editor.MainWindow.RegisteredPrinterItems[1];
                editor.MainWindow.PrinterSelectionChanged();
                // Studio B is closed, so after the restart its paper sizes can only come from what
                // was stored.
                b.Dispose();

                editor.Restart();
                Assert.Equal(new[] { "Studio A", "Studio B" }, editor.MainWindow.RegisteredPrinterItems.Select(p => p.DisplayName));
                var current = EditorModels.ModelOf<PrinterInfoPresentationModel>(editor.MainWindow.CurrentPrinter);
                Assert.Equal("Studio B", current.Name);
                Assert.Equal(new[] { "IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A3" }, current.Capabilities.PaperSizes);

                // Chosen again while it does not answer, it keeps what it answered last.
                editor.MainWindow.PrinterSelectionChanged();
                Assert.Equal(new[] { "IDS_DIRECTPRINTLIBRARY_PAPERSIZE_ISO_A3" }, current.Capabilities.PaperSizes);
            }
        }

        /// <summary>Registers the printer at 127.0.0.1 (at the port of the preferences) through the search and address windows.</summary>
        internal static void RegisterByAddress(EditorModels editor)
        {
            editor.MainWindow.OpenPrinterSearchWindow();
            editor.MainWindow.PrinterSearchWindow.OpenPrinterIPInputWindow();
            var input = editor.MainWindow.PrinterSearchWindow.PrinterIPInputWindow;
            input.IpV4AddressFirst = 127;
            input.IpV4AddressFourth = 1;
            // Asserting the address here makes a refused address fail at this point rather than in
            // a later check.
            Assert.True(input.IsSuitableIP);
            input.RegisterIP();
        }

        /// <summary>Searches as the search window's view model does, and waits for the answers.</summary>
        private static void Search(PrinterSearchWindowPresentationModelLink search)
        {
            search.CheckSearchType();
            search.SearchPrinter();
            WaitUntil(() => !search.IsSearching);
        }

        internal static void WaitUntil(Func<bool> condition)
        {
            // Polls every 50 ms for up to 10 s. The final assert evaluates the condition once
            // more, so a late success passes and a timeout fails with the message; exceptions
            // thrown by the condition propagate.
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < end)
            {
                Thread.Sleep(50);
            }
            Assert.True(condition(), "condition not met in 10 s");
        }
    }
}
