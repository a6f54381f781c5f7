/*
 * Releases a NativeResource by handing a nonzero _Mysize value to operator_delete_. A zero value
 * skips the call, so the release does nothing.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
    [NativeCppClass]
    [StructLayout( LayoutKind.Sequential, Size = 8 )]
    public unsafe partial struct NativeResource
    {
        [SpecialName]
        public static void ReleaseHandle( NativeResource* A_0 )
        {
            uint tmp0 = ( *A_0 )._Mysize;
            if ( tmp0 != 0 )
            {
                operator_delete_( tmp0 );
            }
        }
    }
}
