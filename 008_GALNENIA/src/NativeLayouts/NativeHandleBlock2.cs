/*
 * Gives managed code a 24-byte opaque block of native storage. Native functions copy and release
 * it, and each of them takes raw pointers to the blocks.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeLayouts
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct NativeHandleBlock2 
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyFrom(NativeHandleBlock2* target, NativeHandleBlock2* source) 
        {
            NativeMethods.NativeHandleBlock2_CopyFrom(target, source);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void Release(NativeHandleBlock2* target) 
        {
            NativeMethods.NativeHandleBlock2_Release(target);
        }

        /// <summary>
        /// Only 8 of the 24 bytes are declared here. The Size in the layout attribute pads the
        /// struct out to the rest.
        /// </summary>
        private Int64 _Placeholder;
    }
}
