/*
 * Releases the native reference stored in an 8-byte struct: Release reads the 32-bit value at byte
 * offset 4 as unsigned and passes it to release_handle, skipping zero.
 */
namespace std
{
    using GALNENIA.Common;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    public struct ReleasableReference
    {
        [SpecialName]
        public static unsafe void Release(ReleasableReference* self)
        {
            uint num = (uint) (*((int*) (((byte*) self) + 4)));
            if (num != 0)
            {
                galnenia.model.galnenia_model_cli_method.release_handle(num);
            }
        }
    }
}
