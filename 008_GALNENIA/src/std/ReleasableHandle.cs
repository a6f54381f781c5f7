/*
 * Releases the native handle stored in an 8-byte struct: Release reads the 32-bit value at byte
 * offset 4 and calls release_handle unless that value is zero.
 */
namespace std
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    public struct ReleasableHandle
    {
        [SpecialName]
        public static unsafe void Release(ReleasableHandle* self)
        {
            uint num = (uint) (*((int*) (((byte*) self) + 4)));
            if (num != 0)
            {
                galnenia.model.galnenia_model_cli_method.release_handle(num);
            }
        }
    }
}
