/*
 * Gives managed code another 24-byte opaque block whose copying and release are both done by
 * native functions that receive pointers to the blocks.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeLayouts
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct NativeValueBlock2 
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyFrom(NativeValueBlock2* target, NativeValueBlock2* source) 
        {
            NativeMethods.NativeValueBlock2_CopyFrom(target, source);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Release(NativeValueBlock2* target) 
        {
            NativeMethods.NativeValueBlock2_Release(target);
        }

        /// <summary>
        /// The Int64 covers 8 bytes. The layout Size brings the struct to 24.
        /// </summary>
        private Int64 _Placeholder;
    }
}
