// Stand-in for the photo printer: console start of Printer.
//   PrinterDevice [port] [hold]
// Then type "hold" or "release" to hold jobs or let them finish, or an empty line to stop.
// Point the job manager at it with PJM_PRINTER_ADDRESS=127.0.0.1:<port>.
using System;
using System.Globalization;

namespace PrinterDevice
{
    /// <summary>
    /// Console start of the printer stand-in
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 9100;
            using (var printer = new Printer(port) { HoldJobs = args.Length > 1 && args[1] == "hold" })
            {
                Console.WriteLine("printer listening on 127.0.0.1:{0}", printer.Port);
                string line;
                while (!string.IsNullOrEmpty(line = Console.ReadLine()))
                {
                    printer.HoldJobs = line == "hold" ? true : line == "release" ? false : printer.HoldJobs;
                }
            }
        }
    }
}
