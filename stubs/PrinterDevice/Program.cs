// Stand-in for the photo printer: console start of Printer.
//   PrinterDevice [port] [hold] [output folder] [settings file] [Key=Value]...
// The port (default 9100; 0: any free one) is listened on for TCP on 127.0.0.1 and for the search
// on UDP. Each page of a job taken is saved as a PNG in the output folder (an existing folder),
// if one is given. What the printer answers comes from the "Key=Value" lines of the settings
// file and of the arguments (the later win), over its defaults, e.g. Name=Studio printer SerialNumber=A100.
// Then type "hold" or "release" to hold jobs or let them finish, or an empty line to stop.
// Point the job manager at it with PJM_PRINTER_ADDRESS=127.0.0.1:<port>, the editor's search
// with its preference Printers.SearchAddress=127.0.0.1:<port>.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PrinterDevice
{
    /// <summary>
    /// Console start of the printer stand-in
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = 9100;
            var hold = false;
            string outputFolder = null;
            var settings = new List<string>();
            foreach (var arg in args)
            {
                int number;
                if (int.TryParse(arg, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                {
                    port = number;
                }
                else if (arg == "hold")
                {
                    hold = true;
                }
                else if (arg.IndexOf('=') > 0)
                {
                    settings.Add(arg);
                }
                else if (Directory.Exists(arg))
                {
                    outputFolder = arg;
                }
                else
                {
                    settings.AddRange(File.ReadAllLines(arg));
                }
            }
            using (var printer = new Printer(port, settings.ToArray()) { HoldJobs = hold, OutputFolder = outputFolder })
            {
                Console.WriteLine("printer listening on 127.0.0.1:{0}, search on UDP port {1}", printer.Port, printer.SearchPort);
                string line;
                while (!string.IsNullOrEmpty(line = Console.ReadLine()))
                {
                    printer.HoldJobs = line == "hold" ? true : line == "release" ? false : printer.HoldJobs;
                }
            }
        }
    }
}
