/*
 * Releases a NativeHandle by passing its stored _Mysize value to operator_delete_ only when that
 * value is nonzero. A zero value makes the call a no-op.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [StructLayout( LayoutKind.Sequential, Size = 8 )]
    public unsafe partial struct NativeHandle
    {
        [SpecialName]
        public static void ReleaseHandle( NativeHandle* A_0 )
        {
            uint tmp0 = ( *A_0 )._Mysize;
            if ( tmp0 != 0 )
            {
                operator_delete_( tmp0 );
            }
        }
    }
}
