/*
 * Carries the file paths and a position value for one import, and neither can be replaced after
 * construction. The list is kept by reference, so later changes the caller makes show through
 * FilePaths. Dispose(bool) is virtual and empty, and Dispose() calls it with true and then
 * suppresses finalization.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GALNENIA.Model
{
    public class WinImportFileData : IDisposable
    {
        private List<string> filePaths_;

        /// <summary>
        /// Stored boxed as ValueType, so any value type is accepted and readers must cast back to
        /// the type that was passed in.
        /// </summary>
        private ValueType position_gunit_;

        public List<string> FilePaths
        {
            get
            {
                return filePaths_;
            }
        }

        public ValueType Position_gunit
        {
            get
            {
                return position_gunit_;
            }
        }

        public WinImportFileData(List<string> filePaths, ValueType position_gunit)
        {
            filePaths_ = filePaths;
            position_gunit_ = position_gunit;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
