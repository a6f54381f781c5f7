/*
 * Mirrors a 24-byte native object whose copy and release are forwarded to Module1 routines. Only
 * its first 8 bytes are named as a field, and the declared size supplies the rest.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct NativeCell
    {
        private long storage;

        [SpecialName]
        public static unsafe void CopyValue(NativeCell* destination, NativeCell* source)
        {
            Module1.ahy(destination, source);
        }

        [SpecialName]
        public static unsafe void ReleaseValue(NativeCell* cell)
        {
            Module1.aey(cell);
        }
    }
}
