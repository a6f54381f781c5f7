using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace PrintJobManager.Utility
{
    /// <summary>
    /// Static class: process utility
    /// </summary>
    internal static class ProcessUtil
    {
        /// <summary>
        /// Get the process ID
        /// </summary>
        /// <returns>Process ID</returns>
        public static int GetCurrentProcessId()
        {
            // Process objects hold handles, so each lookup disposes its own instance.
            using (var process = Process.GetCurrentProcess())
            {
                return process.Id;
            }
        }


        /// <summary>
        /// Get the file name of the module of this process
        /// </summary>
        /// <returns>File name</returns>
        public static string GetCurrentProcessModuleFileName()
        {
            using (var process = Process.GetCurrentProcess())
            using (var module = process.MainModule)
            {
                return module.FileName;
            }
        }

        /// <summary>
        /// Get the process name
        /// </summary>
        /// <returns>Process name</returns>
        public static string GetCurrentProcessName()
        {
            using (var process = Process.GetCurrentProcess())
            {
                return process.ProcessName;
            }
        }

        /// <summary>
        /// Confirm the existence of the process with the process name(extension excluded)
        /// </summary>
        /// <param name="name">Process name(extension excluded)</param>
        /// <returns>true: process exist / false: process does not exist</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "use Do")]
        public static bool CheckExistProcess(string name)
        {
            // A null or empty name returns false without enumerating processes.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            var result = false;
            Process[] processes = null;
            // The current process is left out, so only another instance with the same name counts.
            var currentProcessId = GetCurrentProcessId();

            try {
                processes = GetProcessesByName(name);
                // A failed lookup returns null and is treated as no such process.
                result = processes != null ? processes.Where(p => p.Id != currentProcessId).Count() > 0 : false;
            } finally {
                // Every Process returned is disposed, including ones filtered out above.
                if (processes != null)
                {
                    foreach (var p in processes)
                    {
                        p.Dispose();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Get the process of the specified name.
        /// </summary>
        /// <param name="name">Process name(extension excluded)</param>
        /// <returns>Specified process list / null is get failure</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "By design")]
        private static Process[] GetProcessesByName(string name)
        {
            Process[] processes = null;

            try
            {
                // Any exception is swallowed and yields null; callers must handle null.
                processes = Process.GetProcessesByName(name);
            }
            // Create a process having the same name and process name Get possibility that a race will occur
            catch (System.Exception)
            {
                // In the API specification,
                // InvalidOperationException is in case of process loading failure,
                // ArgumentException is in the case of getting a non existent process.
                // However, StackOverFlowException, OutOfMemoryException etc. can also be caused depending on the driver implementation. Leave it all.
            }

            return processes;
        }
    }
}
