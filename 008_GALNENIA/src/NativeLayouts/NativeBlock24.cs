/*
 * A 24-byte opaque value laid out like a native C++ class, whose copying and release are left to
 * native helpers: Copy passes the target and the source pointer to Module1.eeu, and Release passes
 * its one pointer to Module1.eex.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace NativeLayouts
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct NativeBlock24
    {
        [SpecialName]
        public static unsafe void Copy(NativeBlock24* self, NativeBlock24* other)
        {
            Module1.eeu(self, other);
        }

        [SpecialName]
        public static unsafe void Release(NativeBlock24* self)
        {
            Module1.eex(self);
        }

        private long storage;
    }
}
