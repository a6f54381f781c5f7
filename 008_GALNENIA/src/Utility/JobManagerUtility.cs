using System;
using System.Diagnostics;
using System.IO;

namespace GALNENIA.Utility
{
    /// <summary>
    /// The job manager (CNPPLPJM) that sends the editor's print jobs: the job folder that both
    /// take the jobs through, and its start, which the main window's view sets while it is open
    /// (it starts the job manager with the folder and the UI language, as its File menu does).
    /// </summary>
    public static class JobManagerUtility
    {
        /// <summary>The job manager's process name.</summary>
        public const string ProcessName = "CNPPLPJM";

        private static string folder_ = Path.Combine(Path.GetTempPath(), "DirectPrint");

        /// <summary>The job folder: %TEMP%\DirectPrint (a test points it at a folder of its own).</summary>
        public static string Folder
        {
            get { return folder_; }
            set { folder_ = value; }
        }

        /// <summary>Starts the job manager on the UI thread; null while no view has set it.</summary>
        public static Action StartJobManager { get; set; }

        /// <summary>Starts the job manager unless a process of it already runs.</summary>
        public static void StartUnlessRunning()
        {
            var start = StartJobManager;
            if (start == null)
            {
                return;
            }
            var processes = Process.GetProcessesByName(ProcessName);
            foreach (var process in processes)
            {
                process.Dispose();
            }
            if (processes.Length == 0)
            {
                start();
            }
        }
    }
}
